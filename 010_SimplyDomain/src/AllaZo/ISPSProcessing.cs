/*
 * Declares a three-step processing contract whose setup takes a text plus the DoWork and
 * RunWorkerCompleted handler types used by BackgroundWorker.
 */
namespace Simply.Domain.AllaZo
{
    public interface ISPSProcessing
    {
        void Initialize(string text, System.ComponentModel.DoWorkEventHandler work, System.ComponentModel.RunWorkerCompletedEventHandler workCompleted);

        void StartProcessing();

        void EndProcessing();
    }
}
