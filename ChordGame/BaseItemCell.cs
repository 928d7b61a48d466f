/*
 * A menu button that shows one item of type T. Assigning Item rebuilds the view through SetupView,
 * which here only clears the mark and which subclasses extend to set the text.
 */
namespace ChordGame
{
    public class BaseItemCell<T> : MainMenuButton
    {
        protected T item;

        public T Item
        {
            get { return item; }
            set
            {
                item = value;
                SetupView();
            }
        }

        bool _isWrongAnswer;

        // Marks the cell (the right answer after a wrong one, or a chosen item).
        public bool IsWrongAnswer
        {
            get { return _isWrongAnswer; }
            set
            {
                _isWrongAnswer = value;
                // The cell's state shows only in its background: marked cells use the major button
                // color, others the minor one.
                BackgroundColor = value ? Colors.MajorButtonColor : Colors.MinorButtonColor;
            }
        }

        public BaseItemCell() : base(null)
        {
        }

        protected virtual void SetupView()
        {
            IsWrongAnswer = false;
        }
    }
}
