/*
 * Keeps one shared instance that holds the main, preferences and close-warning forms. These stay
 * null until LoadForms runs, and each further call replaces them with new ones.
 */
namespace BriraVo {
    public sealed class Main_FormManager {
        public Main main = null;
        public Preferences preferences = null;
        public CloseWarning closewarning = null;

        private static Main_FormManager _instance = new Main_FormManager();

        public static Main_FormManager GetInstance() {
            return _instance;
        }

        public void LoadForms() {
            main = new Main();
            preferences = new Preferences();
            closewarning = new CloseWarning();
        }
    }
}
