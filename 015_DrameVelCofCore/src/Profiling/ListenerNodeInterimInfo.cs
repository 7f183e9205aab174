using System;

namespace DrameVel.Cof.Core.Profiling
{
    /// <summary>
    /// corresponding  with the messages, which are 'interim messages' between a 'starting' message and an 'ending' message
    /// are stored in this class
    /// </summary>
    public class ListenerNodeInterimInfo
    {
        /// <summary>
        /// Brutto and netto values are only stored here; they are set and read by the code that
        /// handles the interim messages.
        /// </summary>
        private TimeSpan mInterimTimeBrutto;
        private TimeSpan mInterimTimeFromStartBrutto;
        private TimeSpan mInterimTimeNetto;
        private TimeSpan mInterimTimeFromStartNetto;
        private string mText;

        /// <summary>
        /// standard ctor sets the 'interim' message text
        /// </summary>
        /// <param name="iText"></param>
        public ListenerNodeInterimInfo(String iText)
        {
            // The text is fixed at construction; Text has no setter.
            mText = iText;
        }

        /// <summary>
        /// the text corresponding with the interim message
        /// </summary>
        public String Text
        {
            get => mText;
        }

        /// <summary>
        /// interim duration of callee without callee-waiting time
        /// </summary>
        public TimeSpan InterimTimeBrutto
        {
            // Per its summary, the brutto value excludes the callee's waiting time.
            get => mInterimTimeBrutto;
            set => mInterimTimeBrutto = value;
        }

        /// <summary>
        /// interim duration of callee with callee-waiting time
        /// </summary>
        public TimeSpan InterimTimeNetto
        {
            // Per its summary, the netto value includes the callee's waiting time, so it is not
            // smaller than the brutto value for the same interval.
            get => mInterimTimeNetto;
            set => mInterimTimeNetto = value;
        }

        /// <summary>
        /// interim duration of callee (without callee-waiting time) 
        /// counting since start of scenario
        /// </summary>
        public TimeSpan InterimTimeFromStartBrutto
        {
            get => mInterimTimeFromStartBrutto;
            set => mInterimTimeFromStartBrutto = value;
        }

        /// <summary>
        /// interim duration of callee (with callee-waiting time) 
        /// counting since start of scenario
        /// </summary>
        public TimeSpan InterimTimeFromStartNetto
        {
            get => mInterimTimeFromStartNetto;
            set => mInterimTimeFromStartNetto = value;
        }

    }

}
