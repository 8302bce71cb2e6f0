/*
 * Extends the Windows Forms data grid with a public method that passes any window message to the
 * grid's standard message handling.
 */
namespace LiveMixApplication
{
    public class LiveMixGrid : System.Windows.Forms.DataGridView
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void WndProcEvent(ref System.Windows.Forms.Message m)
        {
            // The grid's handling may set m.Result, which returns to the caller through the ref
            // parameter.
            base.WndProc(ref m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LiveMixGrid()
        {
        }
    }
}
