using System;
using System.Collections.Generic;
using JalraLia.NET.Common.Utils.Clases;
using DotNetCommon.Utils;
using EngineLib;

namespace DotNetCommon.License
{
	/// <summary>
	/// The licence wizard: one page per LicenseWizardActions value, made when first shown; Back
	/// returns through the pages shown before, Close ends the wizard.
	/// </summary>
	public class LicenseWizardVM : NotifyPropertyChangedObject
	{
		/// <summary>
		/// A trial with this many days left or fewer is warned about at start.
		/// </summary>
		const int TrialWarningDays = 3;

		readonly LicenseInfo _licenseInfo = new LicenseInfo();
		readonly Dictionary<LicenseWizardActions, LicensePage> _pages = new Dictionary<LicenseWizardActions, LicensePage>();
		readonly Stack<LicenseWizardActions> _history = new Stack<LicenseWizardActions>();
		THTMLOffer? _offer;
		LicensePage _currentPage;
		LicenseWizardActions _currentAction;
		bool _offerOnly;

		public event Action OnClose;

		/// <summary>
		/// Set by a program that has pages of its own for some actions; it returns null for the
		/// others, which get the pages below.
		/// </summary>
		public static Func<LicenseWizardActions, LicenseInfo, LicensePage> PageFactory;

		public LicenseWizardVM(ref TCheckingResultInfo checkingResultInfo)
		{
			_licenseInfo.GetLicenseInfo(checkingResultInfo);
		}

		public LicenseWizardVM(ref THTMLOffer offer)
		{
			_offer = offer;
			_licenseInfo.GetInstanceInfo(EngineHelper.DaemonEngine.GetInstanceInfo(TServiceInfoIndices.siDTLinkURLIndex));
		}

		public LicenseInfo LicenseInfo
		{
			get { return _licenseInfo; }
		}

		public LicensePage CurrentPage
		{
			get { return _currentPage; }
			private set
			{
				_currentPage = value;
				OnPropertyChanged("CurrentPage");
			}
		}

		/// <summary>
		/// Shows the offer page alone.
		/// </summary>
		public bool OfferOnly
		{
			get { return _offerOnly; }
			set
			{
				_offerOnly = value;
				if (value)
					ShowWizardPageAction(LicenseWizardActions.LicenseErrorWithOffer);
			}
		}

		public void ShowWizardPageAction(LicenseWizardActions action)
		{
			if (action == LicenseWizardActions.Close)
			{
				if (OnClose != null)
					OnClose();
				return;
			}

			if (action == LicenseWizardActions.Back)
			{
				if (_history.Count > 0)
					ShowPage(_history.Pop());
				return;
			}

			if (CurrentPage != null)
				_history.Push(_currentAction);
			ShowPage(action);
		}

		void ShowPage(LicenseWizardActions action)
		{
			LicensePage page;
			if (!_pages.TryGetValue(action, out page))
			{
				page = CreatePage(action);
				page.ShowWizardPage += ShowWizardPageAction;
				_pages[action] = page;
			}
			_currentAction = action;
			page.OnShowPage();
			CurrentPage = page;
		}

		LicensePage CreatePage(LicenseWizardActions action)
		{
			// A standalone engine offer is shown by the offer page below, which takes it.
			LicensePage programPage = PageFactory != null && _offer == null ? PageFactory(action, _licenseInfo) : null;
			if (programPage != null)
				return programPage;

			switch (action)
			{
				case LicenseWizardActions.LicensePaidUnchecked:
					return new LicensePaidUncheckedPageVM(_licenseInfo);
				case LicenseWizardActions.LicenseErrorWithOffer:
					if (_offer != null)
					{
						var offer = _offer.Value;
						return new OfferPageVM(ref offer, _licenseInfo);
					}
					return new OfferPageVM(_licenseInfo);
				case LicenseWizardActions.LicenseTrialWarning:
					return new LicenseTrialWarningPageVM(_licenseInfo);
				case LicenseWizardActions.LicenseTrialExpired:
					return new LicenseTrialExpiredPageVM(_licenseInfo);
				case LicenseWizardActions.LicenseSubscriptionExpired:
				case LicenseWizardActions.LicenseTryExpired:
					return new LicenseSubscriptionExpiredPageVM(_licenseInfo);
				case LicenseWizardActions.WelcomeNotActivatedPage:
					return new LicenseWelcomeNotActivatedPageVM(_licenseInfo);
				case LicenseWizardActions.EnterSerial:
				case LicenseWizardActions.EnterEMail:
					return new LicenseEnterEMailPageVM(_licenseInfo);
				case LicenseWizardActions.RegisterSubscriptionEMail:
					return new LicenseRegisterSubscriptionEMailPageVM(_licenseInfo);
				case LicenseWizardActions.Finish:
					return new LicenseFinishPageVM(_licenseInfo);
				case LicenseWizardActions.NewUserOrSubscription:
					return new LicenseNewUserOrSubscriptionVM(_licenseInfo);
				case LicenseWizardActions.ConfirmSubscriptionUser:
					return new LicenseConfirmSubscriptionUserPageVM(_licenseInfo);
				default:
					// Info, LicenseTrialUnchecked, WelcomeTrialPage and UpdateAvailable show the
					// licence itself.
					return new LicensePage(_licenseInfo);
			}
		}

		/// <summary>
		/// Chooses the page the licence state calls for. Returns false when it calls for none.
		/// </summary>
		public bool ProcessLicenseError()
		{
			LicenseWizardActions? action = null;
			switch (_licenseInfo.LicenseType)
			{
				case TLicenseType.ltNotSelected:
					action = LicenseWizardActions.WelcomeNotActivatedPage;
					break;
				case TLicenseType.ltTrial:
					if (_licenseInfo.TrialDaysLeft <= 0)
						action = LicenseWizardActions.LicenseTrialExpired;
					else if (!_licenseInfo.IsVerified)
						action = LicenseWizardActions.LicenseTrialUnchecked;
					else if (_licenseInfo.TrialDaysLeft <= TrialWarningDays)
						action = LicenseWizardActions.LicenseTrialWarning;
					break;
				case TLicenseType.ltSubscription:
					if (!_licenseInfo.IsLicenseValid())
						action = LicenseWizardActions.LicenseSubscriptionExpired;
					break;
				case TLicenseType.ltPaid:
					if (!_licenseInfo.IsVerified)
						action = LicenseWizardActions.LicensePaidUnchecked;
					break;
			}

			if (action == null && !string.IsNullOrEmpty(_licenseInfo.OfferHtml))
				action = LicenseWizardActions.LicenseErrorWithOffer;

			if (action == null)
				return false;
			ShowWizardPageAction(action.Value);
			return true;
		}

		public void ShowWelcomePage()
		{
			ShowWizardPageAction(_licenseInfo.LicenseType == TLicenseType.ltNotSelected
				? LicenseWizardActions.WelcomeNotActivatedPage
				: LicenseWizardActions.WelcomeTrialPage);
		}

		/// <summary>
		/// True when the licence, as the wizard leaves it, does not let the program run.
		/// </summary>
		public bool IsTerminate()
		{
			return !_licenseInfo.IsLicenseValid();
		}
	}
}
