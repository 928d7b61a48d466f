/*
 * Holds a named, observable list of game items, filled in order from the constructor's arguments,
 * so bound views see later additions and removals.
 */
using System.Collections.ObjectModel;

namespace ChordGame
{
    public class GameGroup : ObservableCollection<GameItem>
    {
        public GameGroup(string name, params GameItem[] items)
        {
            this.Name = name;

            foreach (var item in items)
            {
                this.Add(item);
            }
        }

        public string Name { get; set; }
    }
}
