/*
 * Contract for an asynchronous call that makes a test recording, awaited through the returned
 * task.
 */
using System.Threading.Tasks;

namespace ChordGame.DependencyServices
{
    public interface IRecordingService
    {
        Task MakeTestRecording();
    }
}
