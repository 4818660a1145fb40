/*
 * Reports progress on several bars chosen by index, setting each bar's range, text and value. It
 * exposes IsAborting so the running work can check whether to stop.
 */
using System;

namespace TORDEREL.IXVORO.Contracts
{
    public interface IProgressCallback
    {
        void Begin(int index, int minimum, int maximum);
        void Begin();
        void SetRange(int index, int minimum, int maximum);
        void SetText(int index, String text);
        void StepTo(int index, int val);
        void Increment(int index, int val);
		bool IsAborting { get; }
        void End();
        void Close();
        void ShowProgress();
    }
}
