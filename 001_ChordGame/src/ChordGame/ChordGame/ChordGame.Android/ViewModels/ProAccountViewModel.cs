namespace ChordGame.ViewModels
{
    public class ProAccountViewModel : BaseViewModel
    {
    }
}
