/*
 * Holds a game entry's display name and automation id, plus an optional command that stays null
 * when none is given.
 */
using System.Windows.Input;

namespace ChordGame
{
    public class GameItem
    {
        public GameItem(string name, string automationId, ICommand command = null)
        {
            this.Name = name;
            this.AutomationId = automationId;
            this.Command = command;
        }

        public string Name { get; set; }
        public string AutomationId { get; set; }

        public ICommand Command { get; set; }
    }
}
