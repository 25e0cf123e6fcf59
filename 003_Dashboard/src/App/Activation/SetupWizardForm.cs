using System;
using System.Drawing;
using System.Windows.Forms;
using Licensing;

namespace App.Activation
{
	using Strings = WelmeBex.Resources.General.Strings;

	/// <summary>
	/// The set-up wizard. Its first page asks how to activate; the pages after it follow from that
	/// choice, one at a time, and Next is enabled only while the page in view is complete:
	/// <list type="bullet">
	/// <item>Starting: customer details, then the activation code and mode, then the activation.</item>
	/// <item>Stopped: customer details, then the code fetched for the cached account, then the activation.</item>
	/// <item>Running: the product key and second key, customer details, then the code retrieved for
	/// them, then the activation.</item>
	/// <item>Idle: nothing more; the wizard closes.</item>
	/// </list>
	/// </summary>
	public class SetupWizardForm : Form
	{
		private readonly Panel pagePanel;
		private readonly Button nextButton;
		private readonly Button cancelButton;
		private readonly ActivationChoicePanel choicePanel;
		private ActivationPanelBase page;
		private ProductKeyPanel productKeyPanel;
		private CodeEntryPanel customerPanel;

		public SetupWizardForm()
		{
			pagePanel = new Panel { Dock = DockStyle.Fill };
			nextButton = new Button { Text = Strings.NextArrowText, Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(476, 8), Size = new Size(75, 25) };
			cancelButton = new Button { Text = Strings.CancelText, DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(557, 8), Size = new Size(75, 25) };
			Panel buttonPanel = new Panel { Dock = DockStyle.Bottom, Size = new Size(652, 41) };
			buttonPanel.Controls.Add(nextButton);
			buttonPanel.Controls.Add(cancelButton);
			nextButton.Click += OnNextClick;

			Text = Strings.ActivationRequiredText;
			ClientSize = new Size(652, 396);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			CancelButton = cancelButton;
			Controls.Add(pagePanel);
			Controls.Add(buttonPanel);

			choicePanel = new ActivationChoicePanel();
			choicePanel.ValueChanged += OnPageChanged;
			ShowPage(choicePanel);
		}

		/// <summary>
		/// Shows the wizard as a modal dialog and returns when it closes.
		/// </summary>
		internal static void ShowWizard(IWin32Window owner)
		{
			using (SetupWizardForm form = new SetupWizardForm())
			{
				form.ShowDialog(owner);
			}
		}

		private void ShowPage(ActivationPanelBase next)
		{
			page = next;
			page.Dock = DockStyle.Fill;
			page.ValueChanged += OnPageChanged;
			page.StatusChanged += OnPageChanged;
			pagePanel.Controls.Clear();
			pagePanel.Controls.Add(page);
			UpdateButtons();
		}

		private void OnPageChanged(Object sender, EventArgs e)
		{
			UpdateButtons();
		}

		/// <summary>
		/// Input pages report through IsBusy that they are complete; the pages that fetch a code
		/// report through IsBusy that they are working and through IsUnlocked that they hold a
		/// code; the activation page ends the wizard once it is no longer busy.
		/// </summary>
		private void UpdateButtons()
		{
			bool canGoOn;
			if (page == choicePanel)
				canGoOn = choicePanel.IsBusy != Phase.Stopping;
			else if (page is ActivationCodePanel || page is ActivationResultPanel)
				canGoOn = !page.IsBusy && page.IsUnlocked;
			else if (page is ActivationPanelHost)
				canGoOn = !page.IsBusy;
			else
				canGoOn = page.IsBusy;
			nextButton.Enabled = canGoOn;
			cancelButton.Enabled = !(page is ActivationPanelHost) || !page.IsBusy;
			if (page is ActivationPanelHost)
				nextButton.Text = Strings.CloseText;
		}

		private void OnNextClick(Object sender, EventArgs e)
		{
			try
			{
				ShowNextPage();
			}
			catch (Exception ex)
			{
				Dashboard.ErrorReporter.ShowError(ex, null);
			}
		}

		private void ShowNextPage()
		{
			Phase choice = choicePanel.IsBusy;
			if (page is ActivationPanelHost || choice == Phase.Idle)
			{
				DialogResult = page is ActivationPanelHost && page.IsLicensed ? DialogResult.OK : DialogResult.Cancel;
				Close();
			}
			else if (page == choicePanel)
			{
				if (choice == Phase.Running)
				{
					productKeyPanel = new ProductKeyPanel();
					ShowPage(productKeyPanel);
				}
				else
				{
					ShowCustomerPage();
				}
			}
			else if (page == productKeyPanel)
			{
				ShowCustomerPage();
			}
			else if (page == customerPanel)
			{
				Customer customer = customerPanel.IsUnlocked;
				if (choice == Phase.Starting)
				{
					ShowPage(new LicenseKeyPanel());
				}
				else if (choice == Phase.Stopped)
				{
					ActivationCodePanel codePanel = new ActivationCodePanel();
					ShowPage(codePanel);
					codePanel.RequestActivationCode(customer);
				}
				else
				{
					ActivationResultPanel resultPanel = new ActivationResultPanel();
					ShowPage(resultPanel);
					resultPanel.BeginRetrieval(productKeyPanel.IsUnlocked, productKeyPanel.IsLicensed, customer);
				}
			}
			else if (page is LicenseKeyPanel)
			{
				LicenseKeyPanel keyPanel = (LicenseKeyPanel)page;
				Activate(keyPanel.IsUnlocked, keyPanel.IsLicensed);
			}
			else if (page is ActivationCodePanel)
			{
				Activate(((ActivationCodePanel)page).StoredActivationCode, Mode.Automatic);
			}
			else if (page is ActivationResultPanel)
			{
				Activate(((ActivationResultPanel)page).ActivationCode, Mode.Automatic);
			}
		}

		private void ShowCustomerPage()
		{
			customerPanel = new CodeEntryPanel();
			customerPanel.IsUnlocked = ((LicenseManagerBase)Api.ApiClient.IsTrial).StoredLicense;
			ShowPage(customerPanel);
		}

		private void Activate(string key, Mode mode)
		{
			ActivationPanelHost host = new ActivationPanelHost();
			pagePanel.Controls.Clear();
			host.ShowPanel(key, customerPanel.IsUnlocked, mode);
			ShowPage(host);
		}
	}
}
