/*
 * Hosts one activation panel chosen by mode and presents it as an ActivationPanelBase of its own.
 * ShowPanel swaps in the automatic or manual panel, hands it the key and customer data, and
 * forwards its ValueChanged and StatusChanged events. IsBusy, IsUnlocked and IsLicensed read
 * straight from the hosted panel.
 */
using System ;
using System.Windows.Forms ;

using Licensing ;

namespace App.Activation
{
    internal class ActivationPanelHost : 
        ActivationPanelBase
	{
        // ********** Private State

        private ActivationPanelBase _ctrl_HostedControl ;

        // ********** Construction + Destruction

        public ActivationPanelHost()
        {
        }

        // ********** Internal Properties

        internal override bool IsBusy
        {
            get
            {
                // The hosted control is null until ShowPanel has run with Automatic or Manual, so
                // these properties must not be read before that.
                return this._ctrl_HostedControl.IsBusy ;
            }
        }

        // ----------

        internal override bool IsUnlocked
        {
            get
            {
                return this._ctrl_HostedControl.IsUnlocked ;
            }
        }

        // ----------

        internal override bool IsLicensed
        {
            get
            {
                return this._ctrl_HostedControl.IsLicensed ;
            }
        }

        // ********** Internal Methods

        internal void ShowPanel( string k, Customer licInfo, Mode mode )
        {
            // Removes the earlier panel from view; a mode other than Automatic or Manual leaves
            // the host empty.
            this.Controls.Clear() ;

            if( mode == Mode.Automatic )
            {
                var ctrl = new ActivationPanel() ;

                this._ctrl_HostedControl = ctrl ;

                this._ctrl_HostedControl.Dock = DockStyle.Fill ;

                this.Controls.Add( this._ctrl_HostedControl ) ;

                // Handlers are attached before Activate is called, so events raised while the
                // panel starts are already forwarded.
                this._ctrl_HostedControl.ValueChanged += this_OnValueChanged ;

                this._ctrl_HostedControl.StatusChanged += this_OnStatusChanged ;

                ctrl.Activate( k, licInfo ) ;
            }
            else if( mode == Mode.Manual )
            {
                var ctrl = new ActivationForm() ;

                this._ctrl_HostedControl = ctrl ;

                this._ctrl_HostedControl.Dock = DockStyle.Fill ;

                this.Controls.Add( this._ctrl_HostedControl ) ;

                this._ctrl_HostedControl.ValueChanged += this_OnValueChanged ;

                this._ctrl_HostedControl.StatusChanged += this_OnStatusChanged ;

                ctrl.SetActivationData( k, licInfo ) ;
            }
		}

        // *** Private Methods ***

        private void this_OnStatusChanged( object k, EventArgs l )
        {
            this.RaiseStatusChanged( l ) ;
        }

        // ----------

        private void this_OnValueChanged( object k, EventArgs l )
        {
            this.RaiseValueChanged( l ) ;
        }
    }
}
