/*
 * Holds one Prilafen instance in static state and runs a single registered callback the next time
 * an instance is persisted.
 */
namespace Prilafen.Android
{
    public static class PrilafenInstance
    {
        public static Prilafen Prilafen { get; private set; }
        private static System.Action _onPersist;

        public static void PersistPrilafenInstance(Prilafen prilafen)
        {
            Prilafen = prilafen;
            if (_onPersist != null)
            {
                // Cleared before invoking, so the callback runs only once and may register a
                // replacement.
                var callback = _onPersist;
                _onPersist = null;
                callback();
            }
        }

        public static void RegisterOnPersistOnceOff(System.Action a)
        {
            _onPersist = a;
        }

        public static void DerefPrilafenInstance()
        {
            Prilafen = null;
        }
    }
}
