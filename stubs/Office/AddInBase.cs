// Stand-in for the Office tools runtime's add-in base, which runs only inside Office: the host makes
// the add-in and calls Start, which finishes its initialization and so raises Startup.
using System;

namespace Microsoft.Office.Tools
{
    public class AddInBase
    {
        public event EventHandler Startup;

        /// <summary>
        /// The host's call once it has loaded the add-in.
        /// </summary>
        public void Start()
        {
            FinishInitialization();
        }

        protected virtual void FinishInitialization()
        {
            OnStartup();
        }

        protected virtual void OnStartup()
        {
            if (Startup != null)
                Startup(this, EventArgs.Empty);
        }
    }
}
