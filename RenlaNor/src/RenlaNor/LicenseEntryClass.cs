/*
 * Drives a licence-entry wizard: it checks the local licence through the key library, asks the
 * licence server for the product's status, and walks the host through a linked chain of pages.
 * Initialize2 sets the callback, product, profile and proxy data and the key library; the
 * validation and plug-in checks read that key library before InitComponent replaces it, so an
 * initializer like it has to run first. The public entry points call InitComponent to rebuild the
 * server client and page manager and to check the network. ShowLicenseStatus then turns the
 * server's status into a first page, and FlowRoute shows pages through the host callback and loops
 * on the button the host leaves in the last element of each page's array. A flow paused with
 * "PauseFlowRoute" is carried on by ResumeFlowRoute.
 */
using System;
using System.Collections;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using DRARINIX.EnSuiteUIUtility;
using System.Windows.Forms;
using System.Security.Cryptography;



namespace RenlaNor
{
	public class LicenseEntryClass : ILicenseEntry
	{
		/// <summary>
		/// Host callback that shows a page; when it is null, Fire_OnTabChanged returns 52 and shows
		/// nothing.
		/// </summary>
		public  TabChangeEventHandler m_fpCallback;
		public ProductInfo m_psPrimaryPrdtInfo; // PrimaryProductInfo instance
		public ProductInfo m_psSecondaryPrdtInfo; // SecondaryProductInfo instance
		/// <summary>
		/// Product that every local check and server query reads; MakePrimaryAsActive and
		/// MakeSecondaryAsActive switch it.
		/// </summary>
		public ProductInfo m_psActivePrdtInfo; // pointer to ActiveProductInfo

		public UserProfile m_psUserProfile; // User profile details structure
		public ProxySettings m_psProxySettings; // Pro Settings details structure

		public string m_bstrInstallDirections; // User defined install instructions to appear in the install page text box html format
		/// <summary>
		/// Machine id that InitComponent_MC uses in place of the key library's own id.
		/// </summary>
		public string m_ThirdPartyCpuID;
		/// <summary>
		/// Machine id sent to the licence server and the page manager; InitComponent and
		/// InitComponent_MC set it.
		/// </summary>
		public string m_CPUid;
		public string m_bstrProductName;
		public string m_bstrWindowTitle;
		public bool m_bIsFromINI2; // To determine whether the ini2 file is not equal to null 
		/// <summary>
		/// When true, FlowRoute shows no pages and closes after the first step of its loop.
		/// </summary>
		public bool m_bIsSilentMode; //Silent and Normal Mode determine and add for 
		public bool m_bIsThirdPartyCpuID;
		/// <summary>
		/// The five profile entries that Initialize2 copies from pSA[7..11].
		/// </summary>
		internal string[] m_ptempUserProfile;
		public ArrayList m_PluginInfo;


		/// <summary>
		/// Rebuilt by every InitComponent call; holds the current and first page, the last button
		/// pressed and the flow flags.
		/// </summary>
		CCCEPageMgr m_ptrCCCEpageMgr;

		SLIMSClient m_ptrSLIMSClient;

		RenlaNorLibImport m_ptrRenlaNorLibImport;

		/// <summary>
		/// Uses a key library of its own, so it works before Initialize2 has set the field.
		/// </summary>
		public virtual string DRARINIXGetCPUID()
		{
			RenlaNorLibImport ptrLibImport = new RenlaNorLibImport();

			return ptrLibImport.GetCCECPUID();
		}

		/// <summary>
		/// pSA is laid out by the host: 0 product name, 1 product code, 2 version code, 3 product
		/// version, 4 install path, 5 user, 6 registered type; the profile at 7 to 11 (name,
		/// e-mail, company, address, phone); the install directions at 12; the proxy block at 13
		/// to 19 (flag, server, port, user, password, domain, Windows authentication). Plug-in
		/// entries may follow. fpCallback shows each page to the host.
		/// </summary>
		public virtual void Initialize2(string[] pSA, TabChangeEventHandler fpCallback)
		{
			m_fpCallback = fpCallback;
			m_bIsFromINI2 = true;
			m_bstrProductName = pSA[0];
			m_bstrWindowTitle = pSA[0];
			m_psPrimaryPrdtInfo.m_strProductName = pSA[0];
			m_psPrimaryPrdtInfo.m_strPrdtCode = pSA[1];
			m_psPrimaryPrdtInfo.m_strVerCode = pSA[2];
			m_psPrimaryPrdtInfo.m_strPrdtVersion = pSA[3];
			m_psPrimaryPrdtInfo.m_strInstallPath = pSA[4];
			// The primary product is active until MakeSecondaryAsActive is called.
			m_psActivePrdtInfo = m_psPrimaryPrdtInfo;
			m_ptempUserProfile = new string[5];
			// pSA must have at least 20 elements, because index 19 is read below; a shorter array
			// throws IndexOutOfRangeException.
			Array.Copy(pSA, 7, m_ptempUserProfile, 0, 5);
			m_bstrInstallDirections = pSA[12];
			m_psProxySettings.m_strFlag = pSA[13];
			m_psProxySettings.m_strProxyServer = pSA[14];
			m_psProxySettings.m_strProxyPort = pSA[15];
			m_psProxySettings.m_strProxyUser = pSA[16];
			m_psProxySettings.m_strProxyPassword = pSA[17];
			m_psProxySettings.m_strProxyDomain = pSA[18];
			m_psProxySettings.m_UseWindowsAuthentication = pSA[19];
			m_ptrRenlaNorLibImport = new RenlaNorLibImport();
		}

		/// <summary>
		/// Option 7 and the translation check only read the local licence. The notification
		/// option warns of a near expiry of a valid licence and shows nothing otherwise. Any other
		/// option leaves a valid licence alone and leads from an invalid one through the pages the
		/// licence server's answer picks. retVal is then the local check's result: 0 is licensed.
		/// </summary>
		public virtual unsafe void DRARINIXValidateSubscriptionLicense(int option, ref int retVal)
		{
			int KeyValue;

			// Runs before InitComponent, so it uses the key library that Initialize2 created.
			retVal = DRARINIXCheckLicense();
			if (option == 7 || option == (int)CCELICENSEOPTIONS.OnTranslation)
			{
				return;
			}
			if (option == (int)CCELICENSEOPTIONS.OnLicenseNotification)
			{
				// InitComponent returns -1 when there is no network, after it has shown the
				// connection failure page; no notification follows then.
				if (retVal == 0 && InitComponent(&KeyValue) == 0)
				{
					DisplayLicenseNotification();
				}
				return;
			}
			// KeyValue comes from the same local check as retVal. The pages are only entered for
			// an unlicensed product with a network.
			if (retVal != 0 && InitComponent(&KeyValue) == 0)
			{
				ShowLicenseStatus(KeyValue);
				// Checked again after the pages, so a licence installed during them is reported.
				retVal = DRARINIXCheckLicense();
			}
		}

		/// <summary>
		/// Shows the licence as the server sees it: the licence options page for a valid licence,
		/// or the pages that lead to one.
		/// </summary>
		public virtual unsafe void DRARINIXLicenseInfo(int option, ref int retVal)
		{
			int KeyValue;

			if (InitComponent(&KeyValue) == 0)
			{
				ShowLicenseStatus(KeyValue);
			}
			retVal = DRARINIXCheckLicense();
		}

		/// <summary>
		/// Releases this computer's licence so that it can be installed on another computer. Only
		/// a valid licence is released; without one the pages lead to a licence first.
		/// </summary>
		public virtual unsafe void DRARINIXMoveLicense(int option, ref int retVal)
		{
			int KeyValue;

			if (InitComponent(&KeyValue) == 0)
			{
				// KeyValue 0 means the local licence is valid, so the flow goes straight to the
				// release request page.
				if (KeyValue == 0)
				{
					FlowRoute(ePAGENAME.RELEASE_REQUEST_PAGE);
				}
				else
				{
					ShowLicenseStatus(KeyValue);
				}
			}
			retVal = DRARINIXCheckLicense();
		}

		/// <summary>
		/// pSA holds install path, version, build number, hex code and status at indexes 0 to 4;
		/// fewer elements throw IndexOutOfRangeException. The key library takes the product first
		/// and the install path last, so element 4 names the plug-in whose key is checked. The
		/// return value is always 1, and the real result is passed out in retVal.
		/// </summary>
		public virtual int CheckPluginStatus(string[] pSA, ref string LicenseStatus, ref int retVal)
		{
			int result;
			string LicenseKeyValue;
			string status;
			UInt32 LVCode, BuildNumber;
			string prdtVersion;

			string InstallPath = pSA[0];
			prdtVersion = pSA[1];
			// Parsed as 64 bits and cut to 32 in the default unchecked context; for example
			// "4294967297" becomes 1.
			BuildNumber = (UInt32)Convert.ToUInt64(pSA[2]);
			// Read as hexadecimal, so "1A" gives 26; text that is not hex throws FormatException.
			LVCode = Convert.ToUInt32(pSA[3],16);
			status = pSA[4];
			result = m_ptrRenlaNorLibImport.ValidateLocalLicense(status, prdtVersion, BuildNumber, LVCode, InstallPath);
			retVal = result;

			// -4 means tampered system time, -2 and -3 mean no licence, and -6 means failed
			// verification. Any other nonzero code, such as -1 or -5, counts as invalid.
			switch (result)
			{
				case -4:
					{
						LicenseKeyValue = "System time is tampered";
						break;
					}

				case -3:
				case -2:
					{
						LicenseKeyValue = "No license found";
						break;
					}

				case 0:
					{
						// For a valid key the hex code text itself, for example "1A", becomes the
						// status.
						LicenseKeyValue = pSA[3]; ;
						break;
					}
				case -6:
					{
						LicenseKeyValue = "Verification failed";
						break;
					}
				default:
					{
						LicenseKeyValue = "Invalid license";
						break;
					}
			}

			LicenseStatus = LicenseKeyValue;

			return 1;
		}

		// Function to take control of flow route(license entry dialog).
		// This function is used to pause flow route and resume flow route(system time tampered check thread).
		public virtual void ResumeFlowRoute(string[] pSA, ref int retVal)
		{
			const bool TRUE = true;
			// The host's answers replace the current page's array; its last element names the
			// button pressed.
			m_ptrCCCEpageMgr.m_pCurrentPage.m_pSA = pSA;
			ePAGENAME pageNum;

			m_ptrCCCEpageMgr.SetButtonPressed(m_ptrCCCEpageMgr.m_pCurrentPage.m_pSA[m_ptrCCCEpageMgr.m_pCurrentPage.m_pSA.Length - 1]);

			// Next reuses a page already built after the current one, and only creates the next
			// page when none is cached.
			if (m_ptrCCCEpageMgr.GetButtonPressed() == "Next")
			{
				CCCEParentPage pTemp = m_ptrCCCEpageMgr.m_pCurrentPage;
				CCCEParentPage pCurPageCached = pTemp.m_pNext;

				if (pCurPageCached == null)
				{
					m_ptrCCCEpageMgr.m_pCurrentPage = pTemp.CreateNextPage(pTemp);
				}
				else
				{
					m_ptrCCCEpageMgr.m_pCurrentPage = pCurPageCached;
				}
			}

			// Back steps to the previous page and reads its page number from element 0. For the
			// pages listed below, DeleteTail is called on that page. This list also holds
			// LICENSE_MAINTENANCE_RENEWAL_INSTALL, which FlowRoute's list does not.
			if (m_ptrCCCEpageMgr.GetButtonPressed() == "Back")
			{
				m_ptrCCCEpageMgr.m_pCurrentPage = m_ptrCCCEpageMgr.m_pCurrentPage.m_pPrevious;
				pageNum = (ePAGENAME)Convert.ToInt32(m_ptrCCCEpageMgr.m_pCurrentPage.m_pSA[0]);

				switch (pageNum)
				{
					case ePAGENAME.DEMO_LICENSE_EXPIRED_PAGE:
					case ePAGENAME.INTERIM_LICENSE_EXPIRED_PAGE:
					case ePAGENAME.INVALID_LICENSE_PAGE:
					case ePAGENAME.NO_LICENSE_PAGE:
					case ePAGENAME.RELEASE_REQUEST_DISPLAY_RELEASES:
					case ePAGENAME.INSTALL_DIRECTION_PAGE:
					case ePAGENAME.SUB_LICENSE_EXPIRED_PAGE:
					case ePAGENAME.ACTIVATION_KEY_PAGE:
					case ePAGENAME.LICENSE_NOTIFICATION_DISPLAY_PAGE:
					case ePAGENAME.LICENSE_RENEW_DISPLAY_PAGE:
					case ePAGENAME.REGISTRATION_DETAILS_PAGE:
					case ePAGENAME.REGISTRATION_CONFIRMATION_PAGE:
					case ePAGENAME.LICENSE_MAINTENANCE_RENEWAL_INSTALL:
						{
							m_ptrCCCEpageMgr.m_pCurrentPage.DeleteTail();
							break;
						}
				}
			}

			// && binds tighter than ||, so the flow closes when there is no page and Close was
			// pressed, or when the close flag is set. Otherwise a single page is shown, without
			// FlowRoute's loop and whatever the silent mode.
			if (m_ptrCCCEpageMgr.m_pCurrentPage == null && m_ptrCCCEpageMgr.GetButtonPressed() == "Close" ||
				 m_ptrCCCEpageMgr.m_bIsClosePressed == TRUE)
			{
				m_ptrCCCEpageMgr.SetButtonPressed("Close");
			}
			else
			{
				Fire_OnTabChanged(m_ptrCCCEpageMgr.m_pCurrentPage.m_pSA);
			}
		}

		internal void MakeSecondaryAsActive()
		{
			// Changing secondary product info to ActiveProductInfo

			if (m_psActivePrdtInfo.m_strPrdtCode != null)
			{
				m_psActivePrdtInfo = m_psSecondaryPrdtInfo;
				m_ptrRenlaNorLibImport.ValidateLocalLicense(m_psActivePrdtInfo.m_strProductName, m_psActivePrdtInfo.m_strPrdtVersion, m_psActivePrdtInfo.m_lBuildNumber, m_psActivePrdtInfo.m_lPVcode, m_psActivePrdtInfo.m_strInstallPath);

				CCCEPageMgr pManager = m_ptrCCCEpageMgr;

				if (pManager != null)
				{
					// Tells the page manager that the secondary product is now in use.
					pManager.SetSecondaryPrdtInfoInUseFlag(true);
				}
			}
		}
		internal void MakePrimaryAsActive()
		{
			if (m_psActivePrdtInfo.m_strPrdtCode != null)
			{
				// Changing primary product PrimaryProductInfo to ActiveProductInfo
				m_psActivePrdtInfo = m_psPrimaryPrdtInfo;
				CCCEPageMgr pManager = m_ptrCCCEpageMgr;

				if (pManager != null)
				{
					pManager.SetSecondaryPrdtInfoInUseFlag(false);
				}
			}
		}
		/// <summary>
		/// Builds the first page for PageNum, makes it both the current and the first page, shows
		/// it, and then loops on the host's buttons. Every path returns 1.
		/// </summary>
		internal int FlowRoute(ePAGENAME PageNum)
		{
			const bool TRUE = true;
			ePAGENAME pageNum;

			// The title and product name are copied on every call, so pages built later show the
			// current values.
			m_ptrCCCEpageMgr.m_bstrWindowTitle = m_bstrWindowTitle;
			m_ptrCCCEpageMgr.m_bstrPrdName = m_bstrProductName;

			switch (PageNum)
			{
				// These four codes share the valid-licence page, which is given the code itself.
				case ePAGENAME.START_NEW_APP:
				case ePAGENAME.SKIP_NEXT:
				case ePAGENAME.VALID_LICENSE_PAGE:
				case ePAGENAME.SUB_LICENSE_ACTIVE_PAGE:
					{
						CCCEValidLicense newPage = new CCCEValidLicense(PageNum, null, m_ptrCCCEpageMgr);

						m_ptrCCCEpageMgr.m_pCurrentPage = newPage;
						m_ptrCCCEpageMgr.m_pFirstPage = newPage;
						break;
					}

				case ePAGENAME.CONNECTFAILURE_PAGE:
					{
						CCCEConnectionFailure newPage = new CCCEConnectionFailure(null, m_ptrCCCEpageMgr);

						m_ptrCCCEpageMgr.m_pCurrentPage = newPage;
						m_ptrCCCEpageMgr.m_pFirstPage = newPage;
						break;
					}

				case ePAGENAME.DEMO_LICENSE_EXPIRED_PAGE:
					{
						CCCEDemoLicenseExpired newPage = new CCCEDemoLicenseExpired(null, m_ptrCCCEpageMgr);

						m_ptrCCCEpageMgr.m_pCurrentPage = newPage;
						m_ptrCCCEpageMgr.m_pFirstPage = newPage;
						break;
					}

				case ePAGENAME.INTERIM_LICENSE_EXPIRED_PAGE:
					{
						CCCEInterimLicenseExpired newPage = new CCCEInterimLicenseExpired(null, m_ptrCCCEpageMgr);

						m_ptrCCCEpageMgr.m_pCurrentPage = newPage;
						m_ptrCCCEpageMgr.m_pFirstPage = newPage;
						break;
					}

				case ePAGENAME.LICENSE_NOTIFICATION_PAGE:
					{
						CCCELicenseNotification newPage = new CCCELicenseNotification(null, m_ptrCCCEpageMgr);

						m_ptrCCCEpageMgr.m_pCurrentPage = newPage;
						m_ptrCCCEpageMgr.m_pFirstPage = newPage;
						// This page is shown here as well as by the general step after the switch.
						Fire_OnTabChanged(m_ptrCCCEpageMgr.m_pCurrentPage.m_pSA);
						break;
					}

				case ePAGENAME.LICENSE_RENEWTEXT_PAGE:
					{
						CCCELicenseRenew newPage = new CCCELicenseRenew("Connecting to the Server. This process could take a few minutes. Please wait...",
						null, "", false, m_ptrCCCEpageMgr, true);

						m_ptrCCCEpageMgr.m_pCurrentPage = newPage;
						m_ptrCCCEpageMgr.m_pFirstPage = newPage;
						break;
					}

				case ePAGENAME.NOTIFY_ERROR_PAGE:
					{
						CCCEPageMgr pManager = m_ptrCCCEpageMgr;
						CCCENotifyError newPage;

						// Tampered keys pass mode 0 and a final "Next" argument. A failed SOAP
						// start passes mode 2 with "Next". Otherwise both text arguments are
						// empty.
						if (pManager.m_bIsTamperedKeys == TRUE)
						{
							newPage = new CCCENotifyError(0, pManager.m_bstrNotifyErrorMsg, null, "", "Next", pManager);
						}
						else if (pManager.m_bIsSuccessSoapInitialize == false)
						{
							newPage = new CCCENotifyError(2, pManager.m_bstrNotifyErrorMsg, null, "", "Next", pManager);
						}
						else
						{
							string temp = "";
							newPage = new CCCENotifyError(0, pManager.m_bstrNotifyErrorMsg, null, temp, temp, pManager);
						}

						m_ptrCCCEpageMgr.m_pCurrentPage = newPage;
						m_ptrCCCEpageMgr.m_pFirstPage = newPage;
						break;
					}

				case ePAGENAME.INVALID_LICENSE_PAGE:
					{
						CCCEProductRegistration newPage = new CCCEProductRegistration(null, "", m_ptrCCCEpageMgr);

						m_ptrCCCEpageMgr.m_pCurrentPage = newPage;
						m_ptrCCCEpageMgr.m_pFirstPage = newPage;
						break;
					}

				case ePAGENAME.RELEASE_REQUEST_PAGE:
					{
						CCCEReleaseRequest newPage = new CCCEReleaseRequest(null, m_ptrCCCEpageMgr);

						m_ptrCCCEpageMgr.m_pCurrentPage = newPage;
						m_ptrCCCEpageMgr.m_pFirstPage = newPage;
						break;
					}

				case ePAGENAME.SUBSCRIPTION_ACTIVE_PAGE:
					{
						CCCESubscriptionActive newPage = new CCCESubscriptionActive(ePAGENAME.SUBSCRIPTION_ACTIVE_PAGE, null, m_ptrCCCEpageMgr);

						m_ptrCCCEpageMgr.m_pCurrentPage = newPage;
						m_ptrCCCEpageMgr.m_pFirstPage = newPage;
						break;
					}

				case ePAGENAME.SUB_LICENSE_EXPIRED_PAGE:
					{
						CCCESubLicenseExpired newPage = new CCCESubLicenseExpired(null, m_ptrCCCEpageMgr);

						m_ptrCCCEpageMgr.m_pCurrentPage = newPage;
						m_ptrCCCEpageMgr.m_pFirstPage = newPage;
						break;
					}
				// An unlisted page number leaves the current and first page as they were.
				default:
					{
						break;
					}
			}

			if (m_ptrCCCEpageMgr.m_pCurrentPage == null && m_ptrCCCEpageMgr.GetButtonPressed() == "Close")
			{
				m_ptrCCCEpageMgr.SetButtonPressed("Close");
			}
			else if (m_bIsSilentMode == false)
			{
				Fire_OnTabChanged(m_ptrCCCEpageMgr.m_pCurrentPage.m_pSA);
			}

			CCCEPageMgr localptr = m_ptrCCCEpageMgr;

			// Each pass acts on the last button pressed, which Fire_OnTabChanged reads from the
			// page array after the host callback returns.
			if ((localptr != null) && (localptr.m_pCurrentPage != null) && (localptr.GetButtonPressed() != "Close"))
			{
				do
				{
					// Returns with the pages left in place; ResumeFlowRoute carries the flow on
					// when the host calls it.
					if (m_ptrCCCEpageMgr.GetButtonPressed() == "PauseFlowRoute")
					{
						return 1;
					}
					if (m_ptrCCCEpageMgr.GetButtonPressed() == "Next")
					{
						CCCEParentPage pTemp = localptr.m_pCurrentPage;
						CCCEParentPage pCurPageCached = pTemp.m_pNext;

						if (pCurPageCached == null)
						{
							m_ptrCCCEpageMgr.m_pCurrentPage = pTemp.CreateNextPage(pTemp);
						}
						else
						{
							localptr.m_pCurrentPage = pCurPageCached;
						}
					}
					if (m_ptrCCCEpageMgr.GetButtonPressed() == "Back")
					{
						localptr.m_pCurrentPage = localptr.m_pCurrentPage.m_pPrevious;
						// The page number is read from element 0 of the page returned to; the
						// listed pages get DeleteTail.
						pageNum = (ePAGENAME)Convert.ToInt32(m_ptrCCCEpageMgr.m_pCurrentPage.m_pSA[0]);

						switch (pageNum)
						{
							case ePAGENAME.DEMO_LICENSE_EXPIRED_PAGE:
							case ePAGENAME.INTERIM_LICENSE_EXPIRED_PAGE:
							case ePAGENAME.INVALID_LICENSE_PAGE:
							case ePAGENAME.NO_LICENSE_PAGE:
							case ePAGENAME.RELEASE_REQUEST_DISPLAY_RELEASES:
							case ePAGENAME.INSTALL_DIRECTION_PAGE:
							case ePAGENAME.SUB_LICENSE_EXPIRED_PAGE:
							case ePAGENAME.ACTIVATION_KEY_PAGE:
							case ePAGENAME.LICENSE_NOTIFICATION_DISPLAY_PAGE:
							case ePAGENAME.LICENSE_RENEW_DISPLAY_PAGE:
							case ePAGENAME.REGISTRATION_DETAILS_PAGE:
							case ePAGENAME.REGISTRATION_CONFIRMATION_PAGE:
								{
									m_ptrCCCEpageMgr.m_pCurrentPage.DeleteTail();
									break;
								}
						}
					}
					// Same close test as in ResumeFlowRoute: (no page and Close pressed) or the
					// close flag set.
					if (m_ptrCCCEpageMgr.m_pCurrentPage == null && m_ptrCCCEpageMgr.GetButtonPressed() == "Close" || m_ptrCCCEpageMgr.m_bIsClosePressed == TRUE)
					{
						m_ptrCCCEpageMgr.SetButtonPressed("Close");
					}
					else
					{
						if (m_bIsSilentMode == false)
						{
							Fire_OnTabChanged(m_ptrCCCEpageMgr.m_pCurrentPage.m_pSA);
						}
						else
						{
							// In silent mode nothing is shown, and the loop ends after this one
							// step.
							localptr.SetButtonPressed("Close");
						}
					}
				}
				while (m_ptrCCCEpageMgr.GetButtonPressed() != "Close");
			}
			return 1;
		}

		/// <summary>
		/// Turns the server status (11, 12, 13 or 21) and the local KeyValue into a first page. Any
		/// other status leaves *pgNum as the caller set it.
		/// </summary>
		internal unsafe void CheckSubscriptionStatus(int KeyValue, ePAGENAME* pgNum)
		{
			int status = m_ptrSLIMSClient.GetLicenseStatus(m_CPUid, m_psActivePrdtInfo.m_strPrdtCode);

			// Reset first, so only the two subscription-active branches leave it true.
			m_ptrCCCEpageMgr.m_bIsSubscriptionActive = false;

			switch (status)
			{
				// Status 11. A local -2 or -4 leads to the subscription-active page and -3 to the
				// sub-licence-active page. Otherwise the first product detail decides: a demo
				// licence leads to START_NEW_APP, a payment flag of "true" to VALID_LICENSE_PAGE,
				// and anything else to SKIP_NEXT. For example, with KeyValue -1, demo "False" and
				// payment "TRUE", the result is VALID_LICENSE_PAGE.
				case 11:
					{
						m_ptrSLIMSClient.GetLicenseDetails(m_psActivePrdtInfo.m_strPrdtCode, m_CPUid);

						if (KeyValue == -2 || KeyValue == -4)
						{
							*pgNum = ePAGENAME.SUBSCRIPTION_ACTIVE_PAGE;
							m_ptrCCCEpageMgr.m_bIsSubscriptionActive = true;
						}
						else if (KeyValue == -3)
						{
							*pgNum = ePAGENAME.SUB_LICENSE_ACTIVE_PAGE;
							m_ptrCCCEpageMgr.m_bIsSubscriptionActive = true;
						}
						else if (((ProductDetails)m_ptrSLIMSClient.m_productDetails[0]).strDemoLic.ToLower() == "true")
						{
							*pgNum = ePAGENAME.START_NEW_APP;
						}
						else
						{
							*pgNum = ((((ProductDetails)m_ptrSLIMSClient.m_productDetails[0]).strPaymentFlag.ToLower() != "true") ?
							ePAGENAME.SKIP_NEXT : ePAGENAME.VALID_LICENSE_PAGE);
						}
						break;
					}

				// Status 12 picks an expired page: demo if the demo flag is "true", subscription
				// if the payment flag is "true", and interim otherwise. Both comparisons ignore
				// case.
				case 12:
					{

						m_ptrSLIMSClient.GetLicenseDetails(m_psActivePrdtInfo.m_strPrdtCode, m_CPUid);

						if (((ProductDetails)m_ptrSLIMSClient.m_productDetails[0]).strDemoLic.ToLower() == "true")
						{
							*pgNum = ePAGENAME.DEMO_LICENSE_EXPIRED_PAGE;
						}
						else
						{
							*pgNum = ((((ProductDetails)m_ptrSLIMSClient.m_productDetails[0]).strPaymentFlag.ToLower() != "true") ?
							ePAGENAME.INTERIM_LICENSE_EXPIRED_PAGE : ePAGENAME.SUB_LICENSE_EXPIRED_PAGE);
						}
						break;
					}

				// Statuses 13 and 21 both lead to the product registration page.
				case 13:
				case 21:
					{
						*pgNum = ePAGENAME.INVALID_LICENSE_PAGE;
						break;
					}

				default:
					{
						break;
					}
			}
		}

		/// <summary>
		/// The bool is marshalled as one byte for callers that use interop.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		internal bool CheckNetworkAvailability()
		{
			return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
		}

		internal int DRARINIXCheckLicense()
		{
			// 0 means licensed; the negative codes mean what CheckPluginStatus maps them to.
			int result = m_ptrRenlaNorLibImport.ValidateLocalLicense(m_psActivePrdtInfo.m_strProductName,
					m_psActivePrdtInfo.m_strPrdtVersion, m_psActivePrdtInfo.m_lBuildNumber,
					m_psActivePrdtInfo.m_lPVcode, m_psActivePrdtInfo.m_strInstallPath);
			return result;
		}
		
		// Callback Routine that needs to be initialized by the ApplicationEntrypoint Object i.e the caller Program
		internal int Fire_OnTabChanged(string[] pSA)
		{
			if (m_fpCallback == null)
			{
				return 52;
			}

			m_fpCallback(pSA);
			// After the host returns, the last element of the current page's array becomes the
			// button pressed, so the host is expected to write its choice there.
			m_ptrCCCEpageMgr.SetButtonPressed(m_ptrCCCEpageMgr.m_pCurrentPage.m_pSA[m_ptrCCCEpageMgr.m_pCurrentPage.m_pSA.Length - 1]);

			return 1;
		}

		/// <summary>
		/// Keys that fail verification (-6) are tampered. Otherwise the licence server's status
		/// picks the first page; a status it does not give means the server could not be reached.
		/// </summary>
		internal unsafe void ShowLicenseStatus(int KeyValue)
		{
			// If the server status matches no page, this default remains and the unable-to-connect
			// page is shown.
			ePAGENAME pageNum = ePAGENAME.NOTIFY_ERROR_PAGE;

			// A key that fails verification skips the server query and leads to the tampered-key
			// flow.
			if (KeyValue == -6)
			{
				TamperedKeys();
				return;
			}
			CheckSubscriptionStatus(KeyValue, &pageNum);
			if (pageNum == ePAGENAME.NOTIFY_ERROR_PAGE)
			{
				UnabletoConnect();
			}
			else
			{
				FlowRoute(pageNum);
			}
		}

		internal void UnabletoConnect()
		{
			// Each line ends with "\n\r" pairs; the text is shown on the error page that FlowRoute
			// builds.
			m_ptrCCCEpageMgr.m_bstrNotifyErrorMsg = "Unable to connect to the server.\n\r\n\r";
			m_ptrCCCEpageMgr.m_bstrNotifyErrorMsg += "Possible Reasons:\n\r";
			m_ptrCCCEpageMgr.m_bstrNotifyErrorMsg += "      - You are not connected to the Internet\n\r";
			m_ptrCCCEpageMgr.m_bstrNotifyErrorMsg += "      - Your internet settings may be incorrect. Please correct the internet settings at\n\r";
			m_ptrCCCEpageMgr.m_bstrNotifyErrorMsg += "         \"Configure->Settings->Internet\" tab with the help of your system administrator\n\r";
			m_ptrCCCEpageMgr.m_bstrNotifyErrorMsg += "      -  Firewall protection in your system could be blocking communication with \n\r\r\r";
			m_ptrCCCEpageMgr.m_bstrNotifyErrorMsg += "         our website\n\r";
			FlowRoute(ePAGENAME.NOTIFY_ERROR_PAGE);
		}
		internal void TamperedKeys()
		{
			// The page manager carries this flag; FlowRoute also reads it when it builds an error
			// page.
			m_ptrCCCEpageMgr.m_bIsTamperedKeys = true;
			FlowRoute(ePAGENAME.INVALID_LICENSE_PAGE);
		}

		internal unsafe int InitComponent(int* KeyValue)
		{
			// Every call replaces the key library, the server client, the machine id and the page
			// manager, so the flow state of earlier pages is dropped.
			m_ptrRenlaNorLibImport = new RenlaNorLibImport();
			*KeyValue = -1;
			*KeyValue = DRARINIXCheckLicense();
			m_ptrSLIMSClient = new SLIMSClient(m_psProxySettings.m_strFlag, m_psProxySettings.m_strProxyServer,
							m_psProxySettings.m_strProxyPort, m_psProxySettings.m_strProxyUser,
							m_psProxySettings.m_strProxyPassword, m_psProxySettings.m_strProxyDomain, m_psProxySettings.m_UseWindowsAuthentication);
			m_CPUid = m_ptrRenlaNorLibImport.GetCCECPUID();

			m_ptrCCCEpageMgr = new CCCEPageMgr(m_ptrSLIMSClient, this);
			m_ptrCCCEpageMgr.SetCPUId(m_CPUid);
			// A secondary product with a code asks the page manager to update the product info.
			if (m_psSecondaryPrdtInfo.m_strPrdtCode != null)
			{
				m_ptrCCCEpageMgr.SetUpdateProductInfoFlag(true);
			}

			// Without a network the connection failure flow runs to its end here, and -1 tells
			// callers to skip the status pages.
			if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable() == false)
			{
				FlowRoute(ePAGENAME.CONNECTFAILURE_PAGE);
				return (-1);
			}
			return (0);
		}

		internal int InitComponent_MC(ref int KeyValue)
		{
			m_ptrRenlaNorLibImport = new RenlaNorLibImport();
			KeyValue = -1;
			KeyValue = DRARINIXCheckLicense_MC();
			m_ptrSLIMSClient = new SLIMSClient(m_psProxySettings.m_strFlag, m_psProxySettings.m_strProxyServer,
							m_psProxySettings.m_strProxyPort, m_psProxySettings.m_strProxyUser,
							m_psProxySettings.m_strProxyPassword, m_psProxySettings.m_strProxyDomain, m_psProxySettings.m_UseWindowsAuthentication);
			// Takes the machine id from m_ThirdPartyCpuID instead of asking the key library.
			m_CPUid = m_ThirdPartyCpuID;

			m_ptrCCCEpageMgr = new CCCEPageMgr(m_ptrSLIMSClient, this);
			m_ptrCCCEpageMgr.SetCPUId(m_CPUid);
			if (m_psSecondaryPrdtInfo.m_strPrdtCode != null)
			{
				m_ptrCCCEpageMgr.SetUpdateProductInfoFlag(true);
			}
			if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable() == false)
			{
				FlowRoute(ePAGENAME.CONNECTFAILURE_PAGE);
				return (-1);
			}
			return (0);
		}
		internal int DRARINIXCheckLicense_MC()
		{
			int result;

			// Like DRARINIXCheckLicense, but it also passes m_CPUid to the key library.
			result = m_ptrRenlaNorLibImport.ValidateLocalLicense_MC(m_psActivePrdtInfo.m_strProductName,
					m_psActivePrdtInfo.m_strPrdtVersion, m_psActivePrdtInfo.m_lBuildNumber,
					m_psActivePrdtInfo.m_lPVcode, m_psActivePrdtInfo.m_strInstallPath, m_CPUid);
			return result;
		}

		internal void DisplayLicenseNotification()
		{
			int iRemainingDays = 0;
			string temp = null;

			// Only for a non-demo licence whose details could be fetched; a result of 1 from
			// GetLicenseDetails skips the notice.
			if (m_ptrSLIMSClient.GetLicenseDetails(m_ptrCCCEpageMgr.GetProductCode(), m_ptrCCCEpageMgr.GetCPUId()) != 1 &&
				((ProductDetails)m_ptrSLIMSClient.m_productDetails[0]).strDemoLic.ToLower() != "true")
			{
				temp = null;
				if (m_ptrSLIMSClient.GetCurrentDateTime(ref temp, 1) != 1)
				{
					DateTime dtServer;
					DateTime maintainDate;

					// The server's time text is parsed with the current culture, and a failure
					// throws FormatException.
					dtServer = Convert.ToDateTime(temp);
					bool isSubscription = (((ProductDetails)m_ptrSLIMSClient.m_productDetails[0]).strPaymentFlag.ToLower() == "true"); ;

					maintainDate = Convert.ToDateTime(((ProductDetails)m_ptrSLIMSClient.m_productDetails[0]).strmaintdate);
					DateTime remainDate = maintainDate;

					TimeSpan diffTime = new TimeSpan();

					// Only a maintenance date later than the server time gives a notice.
					if (DateTime.Compare(maintainDate, dtServer) > 0)
					{
						diffTime = remainDate.Subtract(dtServer);
						// TimeSpan.Days drops partial days, so 10 days and 5 hours give 10. That
						// is inside the 30-day subscription window but outside the 7-day interim
						// one.
						iRemainingDays = diffTime.Days;

						m_ptrCCCEpageMgr.SetRemainingDaysForNotification(iRemainingDays);

						if (isSubscription == true && iRemainingDays <= 30)
						{
							m_ptrCCCEpageMgr.SetLicenseType("Subscription");
							FlowRoute(ePAGENAME.LICENSE_NOTIFICATION_PAGE);
						}
						else if (isSubscription == false && iRemainingDays <= 7)
						{
							m_ptrCCCEpageMgr.SetLicenseType("Interim");
							FlowRoute(ePAGENAME.LICENSE_NOTIFICATION_PAGE);
						}
					}
				}
			}
		}
	}
}
