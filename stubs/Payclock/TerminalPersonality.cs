// Stand-in for the outside UI personality (Ralnenex.Payclock.UIPersonality.TerminalPersonality):
// the build's terminal naming. This stand-in is the standard build, not the Simplex one.
namespace Ralnenex.Payclock.UIPersonality
{
    public class TerminalPersonality
    {
        public bool IsSimplexBuild
        {
            get { return false; }
        }

        /// <summary>The terminal's name as this build shows it.</summary>
        public string PC600
        {
            get { return "the terminal"; }
        }
    }
}
