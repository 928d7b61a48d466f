/*
 * Pairs one correct answer with the wrong answers given for it, each stored with a count.
 */
using System.Collections.Generic;

namespace ChordGame.Models
{
    public class GameReviewItem<T,K>
    {
        public T CorrectAnswer { get; set; }
        public List<GameErrorItem<K>> WrongAnswers { get; set; }
    }

    public class GameErrorItem<T>
    {
        public T UserAnswer { get; set; }
        public int Count { get; set; }
    }
}
