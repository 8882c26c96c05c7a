namespace Gameplay
{
    /// <summary>
    /// A landing as the gameplay judged it.
    /// </summary>
    public class Landing
    {
        private readonly bool _isPerfect;

        public Landing(bool isPerfect)
        {
            _isPerfect = isPerfect;
        }

        public bool IsPerfect()
        {
            return _isPerfect;
        }
    }
}
