/*
 * Holds one log entry: a text line and its time string, both set at construction and both settable
 * afterwards.
 */
namespace DotNetCommon.ViewModel.Wizards.Pages {
    public class LogTextItem {
        public string logText { get; set; }
        public string time { get; set; }

        public LogTextItem(string logText, string time) {
            this.logText = logText;
            this.time = time;
        }
    }
}
