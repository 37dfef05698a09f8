/*
 * Wraps a HartbusComm port in a component that can join a container, so the port is closed and
 * disposed together with it. The first constructor creates the port, the second also sets its
 * name, and the static Open does both and opens the port in one call.
 */
namespace Norletec.Instruments.Hartbus
{
    public class HartbusMaster : System.ComponentModel.Component
    {
        #region Constructors & Destructor

        public HartbusMaster(System.ComponentModel.IContainer container)
        {
            // A null container is allowed. The component is then disposed only by calling Dispose
            // directly.
            if (null != container) container.Add(this);
            Port = new HartbusComm();
        }

        #endregion
 
        #region Class Objects

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private HartbusComm _Port;

        #endregion

        #region Properties

        public HartbusComm Port
        {
            get { return _Port;}
            private set { _Port = value; }
        }

        #endregion

        #region Constants

        public const int HartbusVersion = 7;

        #endregion

        #region Private Definitions

        private bool _Disposed = false;

        #endregion

        #region Constructors

        /// <summary>
        /// Chains to the first constructor, so the port exists and is registered before its name is
        /// set.
        /// </summary>
        public HartbusMaster(System.ComponentModel.IContainer container, string portname)
            : this(container)
        {
            Port.PortName = portname;
        }

        #endregion

        #region Factory Methods

        public static HartbusMaster Open(System.ComponentModel.IContainer container, string portname)
        {
            HartbusMaster master = new HartbusMaster(container, portname);
            master.Port.Open();
            return master;
        }

        #endregion

        #region Methods

        public void Open()
        {
            Port.Open();
        }

        public void Close()
        {
            Port.Close();
        }

        /// <summary>
        /// The _Disposed flag makes repeated Dispose calls a no-op. The port is closed and disposed
        /// only on explicit disposal, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_Disposed) return;
            _Disposed = true;

            if (disposing)
            {
                Close();
                Port.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
