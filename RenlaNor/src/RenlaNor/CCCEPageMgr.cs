/*
 * Holds the state that the licence pages share and builds the plain-text e-mails those pages show
 * or send. The constructor reads the active product and the user profile from the
 * LicenseEntryClass it receives and formats each into a text block once. Several mail builders
 * paste those blocks in, along with the CPU id, product name and other values that callers set
 * through the public fields and setters. Each user getter prefers the profile value and falls back
 * to a fixed slot of a temporary profile array when that value is missing. The mail methods either
 * only prepare text or pass it to SLIMSClient.SendMailtoWebService. After a failed send, or in
 * place of sending, they fill a preview of recipient, subject and body for the caller.
 */
using System;
using System.Linq;
namespace RenlaNor
{
    /// <summary>
    /// Shared licence state and mail text builder. Callers read and write the public fields
    /// directly and use the getter and setter pairs for the private ones. Almost every method
    /// dereferences m_pLicenseEntryClass or m_pSLIMSClient, so it expects an instance made by the
    /// two-argument constructor.
    /// </summary>
    class CCCEPageMgr
    {
        // Flag to indicate whether updaterequest is required
        private bool m_bIsUpdateProductInfoReqd;
        // Flag to indicate whether secondary Product code in Use
        private bool m_bIsSecondaryPCodeInUse;

        // Global variable for notifying the remaining days for License Expiry
        private int m_iRemDays;

        /// <summary>
        /// Customer profile block that the constructor builds once. Later changes to the profile do
        /// not show up in it, and several mail bodies paste it in unchanged.
        /// </summary>
        private string m_FormattedUserProfile;
        /// <summary>
        /// Product block that the constructor builds once: a banner, then product name and version,
        /// ending in a line break. The index 0 and 2 support notices paste it in before their CPU
        /// id line.
        /// </summary>
        private string m_FormattedPrdtInfo;
        /// <summary>
        /// Cache for GetMaintenanceDate. It keeps the last date read even if the client's product
        /// details list later becomes empty.
        /// </summary>
        private string m_bstrMaintDate;
        /// <summary>
        /// Set only through SetCPUId and null until then. Mail bodies that print it then show
        /// nothing after the label, because C# concatenation adds nothing for null.
        /// </summary>
        private string m_bstrCPUid;
        /// <summary>
        /// Plain storage behind SetButtonPressed and GetButtonPressed. Nothing in this class reads
        /// it.
        /// </summary>
        private string m_bstrButtonPressed;
        /// <summary>
        /// Starts as "Interim" in the constructor and changes only through SetLicenseType.
        /// </summary>
        private string m_bstrLicenseType;
        private string m_bstrInvalidRegID;
        /// <summary>
        /// Fallback user data taken from the licence entry's temporary profile. The getters read
        /// slot 0 for name, 1 for email, 2 for company name, 3 for company address and 4 for phone.
        /// The array therefore needs at least five entries whenever a profile value is missing.
        /// </summary>
        private string[] m_pSA_Temp;

        /// <summary>
        /// Page references kept for callers. This class only sets both to null in the constructor.
        /// </summary>
        public CCCEParentPage m_pCurrentPage;
        public CCCEParentPage m_pFirstPage;
        public string m_bstrWindowTitle;
        public string m_bstrPgTitle;
        /// <summary>
        /// Never assigned in this class. Many subjects and bodies start with it, so callers must
        /// set it first. Otherwise a subject such as " - Information Request" starts with its
        /// suffix, because null concatenates as empty.
        /// </summary>
        public string m_bstrPrdName;
        public bool m_bIsTamperedKeys;
        /// <summary>
        /// Starts true in the constructor; only callers change it afterwards.
        /// </summary>
        public bool m_bIsSuccessSoapInitialize;
        public bool m_bInvalidRegID;
        public bool m_bIsSubscriptionActive;
        public bool m_bIsDemoLicenseSuccess;
        public bool m_bIsDemoLicenseCase;
        public bool m_bIsClosePressed;
        /// <summary>
        /// Source of the active product and user profile. Every getter reads it at call time, so
        /// switching between primary and secondary changes what the getters return but not the
        /// blocks already formatted.
        /// </summary>
        public LicenseEntryClass m_pLicenseEntryClass;
        /// <summary>
        /// Supplies the product details list and the web-service mail call used by the sending
        /// methods.
        /// </summary>
        public SLIMSClient m_pSLIMSClient;
        /// <summary>
        /// Public text slot for callers; nothing in this class reads or writes it.
        /// </summary>
        public string m_bstrNotifyErrorMsg;

        /// <summary>
        /// Order matters here: both references and the fallback array must be in place before the
        /// getters run to build the profile and product blocks, because each getter reads them.
        /// Example: with a profile name of "NULL", the Name line is filled from slot 0 of the
        /// temporary profile.
        /// </summary>
        public CCCEPageMgr(SLIMSClient ptrSLIMSClient, LicenseEntryClass ptrLicenseEntryClass)
        {
                m_pLicenseEntryClass = ptrLicenseEntryClass;
                m_pSLIMSClient = ptrSLIMSClient;
                m_pSA_Temp = new string[6];

                // Casting a reference does not copy the array. The fallback getters therefore see
                // later edits made through the licence entry's m_ptempUserProfile.
                m_pSA_Temp = (string[])ptrLicenseEntryClass.m_ptempUserProfile;
                m_pCurrentPage = null;
                m_pFirstPage = null;

                m_bstrLicenseType = "Interim";
                m_iRemDays = 0;
                m_bInvalidRegID = false;
                m_bIsSubscriptionActive = false;
                m_bIsDemoLicenseSuccess = false;
                m_bIsDemoLicenseCase = false;

                m_bstrMaintDate = "";
                m_bIsUpdateProductInfoReqd = false;
                m_bIsClosePressed = false;

                // Each line ends in CRLF. The labels are padded to the same width so the colons
                // line up in a fixed-width font.
                m_FormattedUserProfile = "==================================================================\r\n";
                m_FormattedUserProfile = m_FormattedUserProfile + "Customer Profile\r\n";
                m_FormattedUserProfile = m_FormattedUserProfile + "==================================================================\r\n";
                m_FormattedUserProfile = m_FormattedUserProfile + "Name             :" + GetUserName() + "\r\n";
                m_FormattedUserProfile = m_FormattedUserProfile + "Email Id         :" + GetUserEmailAddress() + "\r\n";
                m_FormattedUserProfile = m_FormattedUserProfile + "Phone            :" + GetUserPhoneNum() + "\r\n";
                m_FormattedUserProfile = m_FormattedUserProfile + "Company Name     :" + GetUserCompanyName() + "\r\n";
                m_FormattedUserProfile = m_FormattedUserProfile + "==================================================================\r\n";

                // Starts clear; only callers set the tamper flag, and the SOAP success flag starts
                // true.
                m_bIsTamperedKeys = false;
                m_bIsSuccessSoapInitialize = true;

                // m_FormattedPrdtInfo is still null here. Concatenation treats it as empty, so the
                // block starts with the banner, and unlike the profile block it has no closing
                // banner.
                m_FormattedPrdtInfo = m_FormattedPrdtInfo + "==================================================================\r\n";
                m_FormattedPrdtInfo = m_FormattedPrdtInfo + "Product Information\r\n";
                m_FormattedPrdtInfo = m_FormattedPrdtInfo + "==================================================================\r\n";
                m_FormattedPrdtInfo = m_FormattedPrdtInfo + "Product Name        :" + GetProductName() + "\r\n";
                m_FormattedPrdtInfo = m_FormattedPrdtInfo + "Product Version     :" + GetProductVersion() + "\r\n";

        
        }
        /// <summary>
        /// Leaves every reference null. Any getter or mail method that reads the licence entry or
        /// the client then throws NullReferenceException on an instance built this way.
        /// </summary>
        public CCCEPageMgr()
    {
                    }
        /// <summary>
        /// Returns whatever SetCPUId stored last, or null if it was never called.
        /// </summary>
        public string GetCPUId()
        {
            return m_bstrCPUid;
        }

        /// <summary>
        /// Returns "Interim" unless SetLicenseType has replaced it.
        /// </summary>
        public string GetLicenseType()
        {
            return m_bstrLicenseType;
        }

        /// <summary>
        /// The maintenance (expiry) date of the licence details the server last gave; the empty
        /// string until it gave any.
        /// </summary>
        public string GetMaintenanceDate()
        {
            // Reads only the first entry of the client's list and casts it to ProductDetails. The
            // value is stored, so a later call with an empty list still returns it.
            if (m_pSLIMSClient.m_productDetails.Count > 0)
            {
                m_bstrMaintDate = ((ProductDetails)m_pSLIMSClient.m_productDetails[0]).strmaintdate;
            }
            return m_bstrMaintDate;
        }

        /// <summary>
        /// The product getters read the active product record at call time, so their results follow
        /// MakePrimaryAsActive and MakeSecondaryAsActive.
        /// </summary>
        public string GetProductName()
        {
            return m_pLicenseEntryClass.m_psActivePrdtInfo.m_strProductName;
        }

        /// <summary>
        /// Used as the PRODUCT CODE line in the registration success and registration failure
        /// mails.
        /// </summary>
        public string GetProductCode()
        {
            return m_pLicenseEntryClass.m_psActivePrdtInfo.m_strPrdtCode;
        }

        public string GetVersionCode()
        {
            return m_pLicenseEntryClass.m_psActivePrdtInfo.m_strVerCode;
        }

        public string GetProductVersion()
        {
            return m_pLicenseEntryClass.m_psActivePrdtInfo.m_strPrdtVersion;
        }

        /// <summary>
        /// Returns the profile name unless it is null, empty, or the text "null" in any letter
        /// case; then slot 0 of the fallback array is returned. The four getters below follow the
        /// same rule with slots 1, 4, 2 and 3.
        /// </summary>
        public string GetUserName()
        {
            // Example: "Null" lowers to "null" and counts as missing, while a single space is
            // returned unchanged. The fallback slot itself is returned without any check.
            if ((m_pLicenseEntryClass.m_psUserProfile.m_strUserName != null)
                && (m_pLicenseEntryClass.m_psUserProfile.m_strUserName != "")
                && (m_pLicenseEntryClass.m_psUserProfile.m_strUserName.ToLower() != "null"))
                return m_pLicenseEntryClass.m_psUserProfile.m_strUserName;
            else
                return m_pSA_Temp[0];
        }

        public string GetUserEmailAddress()
        {
            if ((m_pLicenseEntryClass.m_psUserProfile.m_strEmail != null)
                && (m_pLicenseEntryClass.m_psUserProfile.m_strEmail != "")
                && (m_pLicenseEntryClass.m_psUserProfile.m_strEmail.ToLower() != "null"))
                return m_pLicenseEntryClass.m_psUserProfile.m_strEmail;
            else
                return m_pSA_Temp[1];
        }

        public string GetUserPhoneNum()
        {
            if ((m_pLicenseEntryClass.m_psUserProfile.m_strPhoneNo != null)
                && (m_pLicenseEntryClass.m_psUserProfile.m_strPhoneNo != "")
                && (m_pLicenseEntryClass.m_psUserProfile.m_strPhoneNo.ToLower() != "null"))
                return m_pLicenseEntryClass.m_psUserProfile.m_strPhoneNo;
            else
                return m_pSA_Temp[4];
        }

        public string GetUserCompanyName()
        {
            if ((m_pLicenseEntryClass.m_psUserProfile.m_strCompanyName != null)
                && (m_pLicenseEntryClass.m_psUserProfile.m_strCompanyName != "")
                && (m_pLicenseEntryClass.m_psUserProfile.m_strCompanyName.ToLower() != "null"))
                return m_pLicenseEntryClass.m_psUserProfile.m_strCompanyName;
            else
                return m_pSA_Temp[2];
        }

        public string GetUserCompanyAddress()
        {
            if ((m_pLicenseEntryClass.m_psUserProfile.m_strCompanyAddress != null)
                && (m_pLicenseEntryClass.m_psUserProfile.m_strCompanyAddress != "")
                && (m_pLicenseEntryClass.m_psUserProfile.m_strCompanyAddress.ToLower() != "null"))
                return m_pLicenseEntryClass.m_psUserProfile.m_strCompanyAddress;
            else
                return m_pSA_Temp[3];
        }

        /// <summary>
        /// Returns the snapshot the constructor made, not a fresh format of the current getters.
        /// </summary>
        public string GetFormatedUserProfile()
        {
            return m_FormattedUserProfile;
        }

        public string GetFormattedProductInfo()
        {
            return m_FormattedPrdtInfo;
        }

        /// <summary>
        /// Always returns the fixed text "30"; nothing in this class varies it.
        /// </summary>
        public string GetNumOfDaysToRenew()
        {
            return "30";
        }

        public string GetButtonPressed()
        {
            return m_bstrButtonPressed;
        }

        public string GetDirectionsForInstallation()
        {
            return m_pLicenseEntryClass.m_bstrInstallDirections;
        }

        /// <summary>
        /// Returns what SetInvalidRegId stored. It is separate from the public m_bInvalidRegID
        /// flag, which this class does not update.
        /// </summary>
        public string GetInvalidRegId()
        {
            return m_bstrInvalidRegID;
        }

        /// <summary>
        /// Holds only what SetRemainingDaysForNotification stored; starts at 0.
        /// </summary>
        public Int32 GetRemainingDaysForNotification()
        {
            return m_iRemDays;
        }

        /// <summary>
        /// Starts false in the constructor; only SetUpdateProductInfoFlag changes it.
        /// </summary>
        public bool GetUpdateProductInfoFlag()
        {
            return m_bIsUpdateProductInfoReqd;
        }

        /// <summary>
        /// Never initialised in the constructor, so it reads false, the bool default, until
        /// SetSecondaryPrdtInfoInUseFlag is called. Setting it does not switch the active product;
        /// MakeSecondaryAsActive does that.
        /// </summary>
        public bool GetSecondaryPrdtInfoInUseFlag()
        {
            return m_bIsSecondaryPCodeInUse;
        }

        /// <summary>
        /// Passes through the licence entry's m_bIsFromINI2 flag as it is at call time.
        /// </summary>
        public bool GetInitialize2Flag()
        {
            return m_pLicenseEntryClass.m_bIsFromINI2;
        }

        public void SetUpdateProductInfoFlag(bool IsUpdateReqd)
        {
            m_bIsUpdateProductInfoReqd = IsUpdateReqd;
        }

        public void SetSecondaryPrdtInfoInUseFlag(bool IsSecondaryPrdtInfo)
        {
            m_bIsSecondaryPCodeInUse = IsSecondaryPrdtInfo;
        }

        /// <summary>
        /// The stored id is printed by most mail bodies, so set it before building them.
        /// </summary>
        public void SetCPUId(string cpuid)
        {
            m_bstrCPUid = cpuid;
        }

        public void SetRemainingDaysForNotification(Int32 nDays)
        {
            m_iRemDays = nDays;
        }

        public void SetButtonPressed(string btnPressed)
        {
            m_bstrButtonPressed = btnPressed;
        }

        public void SetLicenseType(string LicenseType)
        {
            m_bstrLicenseType = LicenseType;
        }

        public void SetInvalidRegId(string InvalidRegId)
        {
            m_bstrInvalidRegID = InvalidRegId;
        }

        /// <summary>
        /// Delegates to the licence entry. Afterwards the product getters read the other record,
        /// while m_FormattedPrdtInfo keeps the values from construction.
        /// </summary>
        public void MakePrimaryAsActive()
        {
            m_pLicenseEntryClass.MakePrimaryAsActive();
        }
        
        public void MakeSecondaryAsActive()
        {
            m_pLicenseEntryClass.MakeSecondaryAsActive();
        }
       
         /// <summary>
         /// Builds a data-center request without sending it. index picks the heading (2 gives the
         /// invalid-ID heading, any other value the plain one) and the request line (1 asks for the
         /// forgotten registration ID, any other value asks for a usage report on RegID). The
         /// profile block follows after blank lines. MsgBody gets the body, RetrieveBodyMsg the
         /// preview, and the return is always -1.
         /// </summary>
         public int SendTroubleShootMailToDataCenter(Int32 index, ref string RetrieveBodyMsg, ref string MsgBody, string RegID)
         {		
             string bstrTemp;
         	// Preparing the mail
         	if (index == 2)
         	{
         		bstrTemp = "==================================================================\r\n";  
         		bstrTemp = bstrTemp + "Troubleshoot Information - Invalid Registration ID\r\n";
         		bstrTemp = bstrTemp + "==================================================================\r\n";   
         	}
         	else
         	{
         		bstrTemp = "==================================================================\r\n";
         		bstrTemp = bstrTemp + "Troubleshoot Information - Registration ID\r\n";
         		bstrTemp = bstrTemp + "==================================================================\r\n";
         	}
         	// Index 2 also lands in the else branch below. Example: index 2 with RegID "R1" pairs
         	// the invalid-ID heading with a line ending "RegID R1."
         	if (index == 1)  
         	{					
         		bstrTemp = bstrTemp + "I forgot the released RegID. Please send it across.\r\n";				
         	}
         	else
         	{				
         		bstrTemp = bstrTemp + "Need report on the end-users of the license with RegID ";				
         		bstrTemp = bstrTemp + RegID;				
         		bstrTemp = bstrTemp + ".";			
         	}

             bstrTemp = bstrTemp + "\r\n\r\n\r\n";	
             string bstrUProf=m_FormattedUserProfile;
             // The profile block is the constructor's snapshot, so it shows the fallback values if
             // the profile was empty then.
             bstrTemp = bstrTemp + bstrUProf;	

         	bstrTemp = bstrTemp + "\r\n";		

             string bstrSubject;
             string bstrTo;

         	GetUserEmailAddress();		
         	bstrTo="datacenter@vendor.example";

         	// The subject comes from the public m_bstrPrdName, not GetProductName, so it depends
         	// on callers having set that field.
         	bstrSubject = m_bstrPrdName;		
         	bstrSubject = bstrSubject + " - Information Request";

         	MsgBody = bstrTemp;	
         	//E-mail to  : <E-mail id>
         	//Subject    : <Subject>
         	//<Contents of mail>

             string bstrRetMsg;
             // After these steps RetrieveBodyMsg is "E-mail to  : " plus the recipient, CRLF,
             // "Subject   : " plus the subject, CRLF, then the body. Only the final assignment
             // matters, since each earlier one is overwritten. The other mail methods build their
             // previews the same way.
             RetrieveBodyMsg = "E-mail to  : ";
             bstrRetMsg = RetrieveBodyMsg + bstrTo;
             RetrieveBodyMsg = bstrRetMsg;
             bstrRetMsg = bstrRetMsg + "\r\n";
             RetrieveBodyMsg = bstrRetMsg;
             bstrRetMsg = bstrRetMsg + "Subject   : ";
             RetrieveBodyMsg = bstrRetMsg;
             bstrRetMsg = bstrRetMsg + bstrSubject;
             RetrieveBodyMsg = bstrRetMsg;
             bstrRetMsg = bstrRetMsg + "\r\n";
             RetrieveBodyMsg = bstrRetMsg;
             bstrRetMsg = bstrRetMsg + bstrTemp;
             RetrieveBodyMsg = bstrRetMsg;

            return -1;
         }

         /// <summary>
         /// Builds a renewal request for the data center. index 1 means interim licence renewal in
         /// the body, and any other value means subscription renewal. sendIndex 0 only fills the
         /// preview and returns -1. sendIndex 1 sends and returns 1 on success, or 0 on failure
         /// with the preview filled. Any other sendIndex neither sends nor touches RetrieveBodyMsg
         /// and returns -1. MsgBody is set in every case.
         /// </summary>
         public int SendLicenseNofifyMailToDataCenter(Int32 index, ref string RetrieveBodyMsg, ref string MsgBody, Int32 sendIndex)
          {		
             
          // The body opens with product name, the version of the active product, and the CPU id
          // stored through SetCPUId.
          string bstrTemp = "\r\nHello Datacenter,\t\r\n";	
          bstrTemp = bstrTemp + "Product name: ";	
          bstrTemp = bstrTemp + m_bstrPrdName;	
          bstrTemp = bstrTemp + "\r\n";
          bstrTemp = bstrTemp + "Version: ";	
          bstrTemp = bstrTemp + GetProductVersion();	
          bstrTemp = bstrTemp + "\r\n";
          //JIRA: 642 - Displaying CPUID
          bstrTemp = bstrTemp + "CPUID: ";
          bstrTemp = bstrTemp + m_bstrCPUid;
          bstrTemp = bstrTemp + "\r\n";
          
          bstrTemp = bstrTemp + "==================================================================\r\n\n";


          if (index == 1)
              bstrTemp = bstrTemp + "The following customer would like to renew interim license.\r\n";	
          else
              bstrTemp = bstrTemp + "The following customer would like to renew subscription.\r\n";	
        	
          // Only the interim case asks for a payment check before the customer is contacted.
          if (index == 1)
          {
              bstrTemp = bstrTemp + "Please check whether payment is received or not and contact \r\n";
              bstrTemp = bstrTemp + "the customer at the earliest.";	
          }
          else
          {
              bstrTemp = bstrTemp + "Please contact the customer at the earliest.";	
          }
          bstrTemp = bstrTemp + "\r\n\r\n";	
          string bstrUProf =m_FormattedUserProfile;
          bstrTemp = bstrTemp + bstrUProf;	

          bstrTemp = bstrTemp + "\r\n";		

          // The customer address is the first argument of the web-service call below.
          string bstrCustEMail = GetUserEmailAddress();		


          string bstrTo;
          string bstrSubject;
          
          bstrTo="datacenter@vendor.example";
          
          bstrSubject = m_bstrPrdName;
          // Only 1 and 2 add a suffix. Any other index leaves the subject as the bare
          // m_bstrPrdName, while the body reads as a subscription request.
          if (index == 1)
              bstrSubject = bstrSubject + " - Interim license renewal request";
          else if (index == 2)
              bstrSubject = bstrSubject + " - Subscription license renewal request";

          MsgBody = bstrTemp;	
          
          int iRet = -1;
          if (sendIndex == 0)
          {						
        	
              string bstrRetMsg;
              RetrieveBodyMsg = "E-mail to  : ";
              bstrRetMsg = RetrieveBodyMsg + bstrTo;
              RetrieveBodyMsg = bstrRetMsg;
              bstrRetMsg = bstrRetMsg + "\r\n";
              RetrieveBodyMsg = bstrRetMsg;
              bstrRetMsg = bstrRetMsg + "Subject   : ";
              RetrieveBodyMsg = bstrRetMsg;
              bstrRetMsg = bstrRetMsg + bstrSubject;
              RetrieveBodyMsg = bstrRetMsg;
              bstrRetMsg = bstrRetMsg + "\r\n";
              RetrieveBodyMsg = bstrRetMsg;
              bstrRetMsg = bstrRetMsg + bstrTemp;
              RetrieveBodyMsg = bstrRetMsg;
              }
              else if (sendIndex == 1)
              {
                  // Maps a true result to 1 and anything else to 0. Only 0 fills the preview, so
                  // the caller has the text to show after a failed send.
                  iRet = (bool)m_pSLIMSClient.SendMailtoWebService(bstrCustEMail, bstrTo, null, bstrSubject, bstrTemp) == true ? 1 : 0;
                  if (iRet == 0)
                  {                               
                       string bstrRetMsg;
                       RetrieveBodyMsg = "E-mail to  : ";
                       bstrRetMsg = RetrieveBodyMsg + bstrTo;
                       RetrieveBodyMsg = bstrRetMsg;
                       bstrRetMsg = bstrRetMsg + "\r\n";
                       RetrieveBodyMsg = bstrRetMsg;
                       bstrRetMsg = bstrRetMsg + "Subject   : ";
                       RetrieveBodyMsg = bstrRetMsg;
                       bstrRetMsg = bstrRetMsg + bstrSubject;
                       RetrieveBodyMsg = bstrRetMsg;
                       bstrRetMsg = bstrRetMsg + "\r\n";
                       RetrieveBodyMsg = bstrRetMsg;
                       bstrRetMsg = bstrRetMsg + bstrTemp;
                       RetrieveBodyMsg = bstrRetMsg;
                  }
              }
              

          return iRet;
             
          }

          /// <summary>
          /// Sends caller-supplied text, with recipient and subject chosen by index: 0 corrupted
          /// licence, 1 registration failure with RegID in brackets, 2 component initialisation
          /// failure, 3 information request to the data center, 4 manual move request, any other
          /// value the product name alone. Returns 1 on success; on 0 it fills RetrieveBodyMsg with
          /// the preview.
          /// </summary>
          public int SendTroubleShootMail(string MsgDetails, ref string RetrieveBodyMsg, Int32 index, string RegID)
          {
              string bstrTo;

              string bstrCustEMail = GetUserEmailAddress();
              string bstrSubject;
              switch (index)
              {
                  // Cases 0, 1, 2 and default take the product name from the active product
                  // record, while 3 and 4 use the public m_bstrPrdName field. The two differ
                  // whenever callers set that field to some other text.
                  case 0:
                      bstrTo = "support@vendor.example";
                      bstrSubject = GetProductName() + " - License Corrupted";
                      break;
                  case 1:
                      bstrTo = "support@vendor.example";
                      bstrSubject = GetProductName() + " - License Registration Failure";

                      // Example: product "P" with RegID "123" gives the subject "P - License
                      // Registration Failure [RegID : 123]".
                      bstrSubject = bstrSubject + " [RegID : ";
                      bstrSubject = bstrSubject + RegID;
                      bstrSubject = bstrSubject + "]";
                      break;
                  case 2:
                      // Sending License component Initialization Failed
                      bstrTo = "support@vendor.example";
                      bstrSubject = GetProductName() + " - License component initialization failed";
                      break;
                  case 3:
                      //Requesting Additional Information form datacneter from have license
                      bstrTo = "datacenter@vendor.example";
                      bstrSubject =m_bstrPrdName+" - Information Request";
                      break;
                  case 4:
                      // Manual License Move Request
                      if (string.Compare(GetProductName(), "EnSuite") == 0)
                      {
                          bstrTo = "support@vendor.example";
                      }
                      else
                      {
                          bstrTo = "support@vendor.example";
                      }
                      bstrSubject = m_bstrPrdName + " - Manual License Move Request";
                      break;
                  default:
                      bstrTo = "support@vendor.example";
                      bstrSubject =GetProductName();
                      break;
              }

              // The body is MsgDetails exactly as passed. This method adds no profile or product
              // block.
              int iRet = (bool)m_pSLIMSClient.SendMailtoWebService(bstrCustEMail, bstrTo, null, bstrSubject, MsgDetails) == true ? 1 : 0;
              if (iRet == 0)
              {
                  string bstrRetMsg;
                  RetrieveBodyMsg = "E-mail to  : ";
                  bstrRetMsg = RetrieveBodyMsg + bstrTo;
                  RetrieveBodyMsg = bstrRetMsg;
                  bstrRetMsg = bstrRetMsg + "\r\n";
                  RetrieveBodyMsg = bstrRetMsg;
                  bstrRetMsg = bstrRetMsg + "Subject   : ";
                  RetrieveBodyMsg = bstrRetMsg;
                  bstrRetMsg = bstrRetMsg + bstrSubject;
                  RetrieveBodyMsg = bstrRetMsg;
                  bstrRetMsg = bstrRetMsg + "\r\n";
                  RetrieveBodyMsg = bstrRetMsg;
                  bstrRetMsg = bstrRetMsg + MsgDetails;
                  RetrieveBodyMsg = bstrRetMsg;
              }
              
              return iRet;
          
          }

          /// <summary>
          /// Prepares the manual move request without sending it. The body holds the reason, then
          /// the product name from m_bstrPrdName, the version, the stored CPU id labelled as new,
          /// and the user's name, email, phone and company from the fallback getters. Both outputs
          /// are filled and nothing is returned.
          /// </summary>
          public void SendMailForManualLicMove(string ReasonForMove, ref string RetrieveBodyMsg, ref string MsgBody)
          {
              // Starting from null works because C# concatenation treats null as empty, so the
              // body begins with the reason header.
              string bstrTemp = null;			
              // Preparing Mail Messages							
              bstrTemp = bstrTemp + "Reason for License Move\t:\r\n";
              bstrTemp = bstrTemp + ReasonForMove;
              bstrTemp = bstrTemp + "\r\n";
              bstrTemp = bstrTemp + "==================================================================\r\n";
              bstrTemp = bstrTemp + "Product Information\r\n";
              bstrTemp = bstrTemp + "==================================================================\r\n";
              bstrTemp = bstrTemp + "Product Name              :";
              bstrTemp = bstrTemp + m_bstrPrdName;
              bstrTemp = bstrTemp + "\r\n";
              bstrTemp = bstrTemp + "Product Version           :";
              bstrTemp = bstrTemp + GetProductVersion();
              bstrTemp = bstrTemp + "\r\n";
              bstrTemp = bstrTemp + "New CPUID                 :";
              bstrTemp = bstrTemp + m_bstrCPUid;
              bstrTemp = bstrTemp + "\r\n";
              bstrTemp = bstrTemp + "==================================================================\r\n\r\n\r\n";							
              // The user fields are read through the getters at call time, not from the
              // constructor's profile block, so they reflect the current profile.
              bstrTemp = bstrTemp + "Personal Information\r\n";
              bstrTemp = bstrTemp + "==================================================================\r\n";
              bstrTemp = bstrTemp + "Name             :";
              bstrTemp = bstrTemp + GetUserName();
              bstrTemp = bstrTemp + "\r\n";
              bstrTemp = bstrTemp + "Email Id         :";
              bstrTemp = bstrTemp + GetUserEmailAddress();
              bstrTemp = bstrTemp + "\r\n";
              bstrTemp = bstrTemp + "Phone            :";
              bstrTemp = bstrTemp + GetUserPhoneNum();
              bstrTemp = bstrTemp + "\r\n";
              bstrTemp = bstrTemp + "Company Name     :";
              bstrTemp = bstrTemp + GetUserCompanyName();
              bstrTemp = bstrTemp + "\r\n";

              string bstrTo;
              string bstrSubject;
              
              bstrSubject = m_bstrPrdName;
              bstrSubject = bstrSubject + " - Manual License Move Request";
              if (string.Compare(GetProductName(), "EnSuite") == 0)
              {
                  bstrTo = "support@vendor.example";
              }
              else
              {
                  bstrTo = "support@vendor.example";
              }

              string bstrRetMsg;
              RetrieveBodyMsg = "E-mail to  : ";
              bstrRetMsg = RetrieveBodyMsg + bstrTo;
              RetrieveBodyMsg = bstrRetMsg;
              bstrRetMsg = bstrRetMsg + "\r\n";
              RetrieveBodyMsg = bstrRetMsg;
              bstrRetMsg = bstrRetMsg + "Subject   : ";
              RetrieveBodyMsg = bstrRetMsg;
              bstrRetMsg = bstrRetMsg + bstrSubject;
              RetrieveBodyMsg = bstrRetMsg;
              bstrRetMsg = bstrRetMsg + "\r\n";
              RetrieveBodyMsg = bstrRetMsg;
              bstrRetMsg = bstrRetMsg + bstrTemp;
              RetrieveBodyMsg = bstrRetMsg;

              // MsgBody is the bare body; RetrieveBodyMsg adds the recipient and subject lines
              // above it.
              MsgBody = bstrTemp;
          }

          /// <summary>
          /// Reports a registration to the data center from the customer's address. The body lists
          /// RegID, product code and version from the active product, and the stored CPU id.
          /// Returns 1 when the client reports success and 0 otherwise, and fills the preview only
          /// on 0.
          /// </summary>
          public int SendEMailToDC_RegistrationSuccess(string RegID, ref string RetrieveBodyMsg)
          {
              // This function is called when I receive "license has been registered successfully" message
              // This message needs to be sent to WebService

              string bstrCPUId = m_bstrCPUid;

              string bstrProductCode = GetProductCode();
              string bstrProductVersion = GetProductVersion();

              string bstrTemp;
              bstrTemp = "Hello DataCenter,\r\n\r\n";
              bstrTemp = bstrTemp + "License is registered in this computer. The details \r\nare given below:\r\n\r\n";
              bstrTemp = bstrTemp + "\r\n"; 
              
              bstrTemp = bstrTemp + "RegID           :" + RegID;
              bstrTemp = bstrTemp + "\r\n";
              bstrTemp = bstrTemp + "PRODUCT CODE    :" + bstrProductCode;
              bstrTemp = bstrTemp + "\r\n";
              bstrTemp = bstrTemp + "PRODUCT VERSION :" + bstrProductVersion;
              bstrTemp = bstrTemp + "\r\n";
              bstrTemp = bstrTemp + "CPUID           :" + bstrCPUId;
              bstrTemp = bstrTemp + "\r\n\r\n";

              // The user name and product name close the body as unlabelled lines.
              bstrTemp = bstrTemp + GetUserName();
              bstrTemp = bstrTemp + "\r\n";
              bstrTemp = bstrTemp + GetProductName();
              bstrTemp = bstrTemp + ".";
              string bstrCustEmail = GetUserEmailAddress();
              string bstrTo;
              string bstrSubject;
              
              bstrTo="datacenter@vendor.example";
              bstrSubject = m_bstrPrdName + " - License Registration Success";
              
              // Example: m_bstrPrdName "P" with RegID "7" gives "P - License Registration Success
              // [RegID : 7]".
              bstrSubject = bstrSubject + " [RegID : ";
              bstrSubject = bstrSubject + RegID;
              bstrSubject = bstrSubject + "]";

              int iRet = (bool)m_pSLIMSClient.SendMailtoWebService(bstrCustEmail, bstrTo, null, bstrSubject, bstrTemp) == true ? 1 : 0;
              
              if (iRet == 0)
              {
                  string bstrRetMsg;
                  RetrieveBodyMsg = "E-mail to  : ";
                  bstrRetMsg = RetrieveBodyMsg + bstrTo;
                  RetrieveBodyMsg = bstrRetMsg;
                  bstrRetMsg = bstrRetMsg + "\r\n";
                  RetrieveBodyMsg = bstrRetMsg;
                  bstrRetMsg = bstrRetMsg + "Subject   : ";
                  RetrieveBodyMsg = bstrRetMsg;
                  bstrRetMsg = bstrRetMsg + bstrSubject;
                  RetrieveBodyMsg = bstrRetMsg;
                  bstrRetMsg = bstrRetMsg + "\r\n";
                  RetrieveBodyMsg = bstrRetMsg;
                  bstrRetMsg = bstrRetMsg + bstrTemp;
                  RetrieveBodyMsg = bstrRetMsg;
              }
              return iRet;
           }

          /// <summary>
          /// Two-stage demo licence notice. It first sends the full notice, with profile block and
          /// product details, from the customer to the data center. If that fails, it fills the
          /// preview and returns 0 with no second try. If it succeeds, it builds a shorter
          /// confirmation without the profile and sends it through a second call.
          /// </summary>
          public int SendEMailToDRARINIXAndCustomer(ref string RetrieveBodyMsg)
          {
              
              string bstrTemp = "";
              bstrTemp = bstrTemp + "Hello,\r\n";
              bstrTemp = bstrTemp + "\tThe customer mentioned below has installed demo license of ";
              bstrTemp = bstrTemp + GetProductName();
              bstrTemp = bstrTemp + "\r\n\r\n";

              string bstrUProf = m_FormattedUserProfile;
              bstrTemp = bstrTemp + bstrUProf;	
      
              bstrTemp = bstrTemp + "\r\n\r\nProduct Details:\r\n";
              bstrTemp = bstrTemp + "================\r\n";
              bstrTemp = bstrTemp + "Product Name\t:";
              bstrTemp = bstrTemp + GetProductName();
              bstrTemp = bstrTemp + "\r\nProduct Version\t:";
              bstrTemp = bstrTemp + GetProductVersion();
              bstrTemp = bstrTemp + "\r\nCPU ID\t\t:";
              bstrTemp = bstrTemp + m_bstrCPUid;
              bstrTemp = bstrTemp + "\r\n\r\n";
              bstrTemp = bstrTemp + "\r\nThank you,\r\n";
              bstrTemp = bstrTemp + GetProductName();
              bstrTemp = bstrTemp + "\r\n";
              string bstrCustMail = GetUserEmailAddress();		

              string bstrSubject;
              string bstrTo;
              
              bstrSubject = GetProductName();
              bstrSubject = bstrSubject + " - Demo License";

              bstrTo="datacenter@vendor.example";

              // The first call's result decides which branch runs; a reported success is what
              // leads to the second message.
              int iRet = (bool)m_pSLIMSClient.SendMailtoWebService(bstrCustMail, bstrTo, null, bstrSubject, bstrTemp) == true ? 1 : 0;
              if (iRet == 0)
              {
                  // E-mail to  : <E-mail id>
                  // Subject    : <Subject>
                  // <Contents of mail>
                  string bstrRetMsg;
                  RetrieveBodyMsg = "E-mail to  : ";
                  bstrRetMsg = RetrieveBodyMsg + bstrTo;
                  RetrieveBodyMsg = bstrRetMsg;
                  bstrRetMsg = bstrRetMsg + "\r\n";
                  RetrieveBodyMsg = bstrRetMsg;
                  bstrRetMsg = bstrRetMsg + "Subject   : ";
                  RetrieveBodyMsg = bstrRetMsg;
                  bstrRetMsg = bstrRetMsg + bstrSubject;
                  RetrieveBodyMsg = bstrRetMsg;
                  bstrRetMsg = bstrRetMsg + "\r\n";
                  RetrieveBodyMsg = bstrRetMsg;
                  bstrRetMsg = bstrRetMsg + bstrTemp;
                  RetrieveBodyMsg = bstrRetMsg;
              }
              else
              {
                  // Reached only after the first send succeeded. The body is reset so the
                  // confirmation does not contain the data-center text.
                  bstrTemp = "";
                  bstrTemp = bstrTemp + "Hello,\r\n";
                  bstrTemp = bstrTemp + "\t Demo license for ";
                  bstrTemp = bstrTemp + GetProductName();
                  bstrTemp = bstrTemp + " was installed sucessfully\r\n\r\n";

                  bstrTemp = bstrTemp + "\r\n\r\nProduct Details:\r\n";
                  bstrTemp = bstrTemp + "================\r\n";
                  bstrTemp = bstrTemp + "Product Name\t:";
                  bstrTemp = bstrTemp + GetProductName();
                  bstrTemp = bstrTemp + "\r\nProduct Version\t:";
                  bstrTemp = bstrTemp + GetProductVersion();
                  bstrTemp = bstrTemp + "\r\nCPU ID\t\t:";
                  bstrTemp = bstrTemp + m_bstrCPUid;
                  bstrTemp = bstrTemp + "\r\n\r\n";

                  bstrTemp = bstrTemp + "\r\nThank you,\r\n";
                  bstrTemp = bstrTemp + GetProductName();
                  bstrTemp = bstrTemp + "\r\n";

                  if (string.Compare(GetProductName(), "EnSuite") == 0)
                  {
                      bstrTo = "support@vendor.example";
                  }
                  else
                  {
                      bstrTo = "support@vendor.example";
                  }

                  // The support and customer addresses sit in the reverse argument order of the
                  // first call. In line with that, the preview below names bstrCustMail after
                  // "E-mail to".
                  iRet = (bool)m_pSLIMSClient.SendMailtoWebService(bstrTo, bstrCustMail, null, bstrSubject, bstrTemp) == true ? 1 : 0;
                  if (iRet == 0)
                  {
                      // E-mail to  : <E-mail id>
                      // Subject    : <Subject>
                      // <Contents of mail>
                      string bstrRetMsg;
                      RetrieveBodyMsg = "E-mail to  : ";
                      bstrRetMsg = RetrieveBodyMsg + bstrCustMail;
                      RetrieveBodyMsg = bstrRetMsg;
                      bstrRetMsg = bstrRetMsg + "\r\n";
                      RetrieveBodyMsg = bstrRetMsg;
                      bstrRetMsg = bstrRetMsg + "Subject   : ";
                      RetrieveBodyMsg = bstrRetMsg;
                      bstrRetMsg = bstrRetMsg + bstrSubject;
                      RetrieveBodyMsg = bstrRetMsg;
                      bstrRetMsg = bstrRetMsg + "\r\n";
                      RetrieveBodyMsg = bstrRetMsg;
                      bstrRetMsg = bstrRetMsg + bstrTemp;
                      RetrieveBodyMsg = bstrRetMsg;
                  }

              }
              // Returns 0 if the first send failed; otherwise 1 or 0 from the second send.
              return iRet;
          
          }

          /// <summary>
          /// Prepares an error notice for the support address without sending it, and always
          /// returns -1. index 0 describes a licence corrupted by a changed system date, 1 a
          /// registration failure with RegID in the subject and a licence details block, and 2 a
          /// failed component initialisation.
          /// </summary>
          public int SendMailtoDRARINIXSupport(ref string RetrieveBodyMsg, ref string MsgBody, string RegID, Int32 index)
          {
              GetUserEmailAddress();		
              string bstrTo = "support@vendor.example";
              string bstrSubject;
              string bstrTemp = null;
              bstrSubject = GetProductName();
              // Any index other than 0, 1 or 2 adds nothing to the null body. MsgBody then comes
              // back null, and the preview holds only the recipient and the bare product name as
              // subject.
              if (index == 0) // Error Notification Mail - License Corrupted
              {
                  bstrSubject = bstrSubject + " - License Corrupted";
                  bstrTemp = bstrTemp + "Title              -   Error Notification\r\n\r\n";
                  bstrTemp = bstrTemp + "Error              -   License corrupted\r\n\r\n";
                  bstrTemp = bstrTemp + "Situation          -   Tampered the system DATE/TIME\r\n\r\n";
                  bstrTemp = bstrTemp + "Possible causes:   1. License corrupted as the date/time on the system is \r\n";
                  bstrTemp = bstrTemp + "                      modified.\r\n\r\n";

                  // Indices 0 and 2 paste in the product block from construction, then add the CPU
                  // id line and the profile block.
                  string bstrPrdtInfo =m_FormattedPrdtInfo;
                  bstrTemp = bstrTemp + bstrPrdtInfo;

                  bstrTemp = bstrTemp + "CPUID               :" + m_bstrCPUid;
                  bstrTemp = bstrTemp + "\r\n\r\n";
                  string bstrUProf= m_FormattedUserProfile;
                  bstrTemp = bstrTemp + bstrUProf;
                  bstrTemp = bstrTemp + "\r\n\r\n";
              }
              else if (index == 1)
              {
                  bstrSubject = bstrSubject + " - License Registration Failure";
                  bstrSubject = bstrSubject + " [RegID : ";
                  bstrSubject = bstrSubject + RegID;
                  bstrSubject = bstrSubject + "]";

                  bstrTemp = bstrTemp + "Title              -   Error Notification\r\n\r\n";
                  bstrTemp = bstrTemp + "Error              -   License Registration failed\r\n\r\n";
                  bstrTemp = bstrTemp + "Situation          -   License registration failed when the user registers a\r\n";
                  bstrTemp = bstrTemp + "                       fresh or released license.\r\n\r\n";
                  bstrTemp = bstrTemp + "Possible causes:   1. Network failure, unable to connect to our database\r\n";
                  bstrTemp = bstrTemp + "                   2. Unable to retrieve CPUID of the machine, required for\r\n";
                  bstrTemp = bstrTemp + "                      registration.\r\n";
                  bstrTemp = bstrTemp + "                   3. SOAP client object not initialized properly. Required for\r\n";
                  bstrTemp = bstrTemp + "                      sending specified request using MSSOAP client.\r\n";
                  bstrTemp = bstrTemp + "                   4. MSXML not initialized properly.\r\n\r\n";  
                  
                  // The details block repeats RegID with product code, version and CPU id, then
                  // adds the profile block and a closing product name line.
                  string bstrLicInfo = null;
                  
                  bstrLicInfo = bstrLicInfo + "==================================================================\r\n";
                  bstrLicInfo = bstrLicInfo + "License Details\r\n";
                  bstrLicInfo = bstrLicInfo + "==================================================================\r\n";
                  bstrLicInfo = bstrLicInfo + "RegID           :";
                  bstrLicInfo = bstrLicInfo + RegID;
                  bstrLicInfo = bstrLicInfo + "\r\n";
                  bstrLicInfo = bstrLicInfo + "PRODUCT CODE    :";
                  bstrLicInfo = bstrLicInfo + GetProductCode();
                  bstrLicInfo = bstrLicInfo + "\r\n";
                  bstrLicInfo = bstrLicInfo + "PRODUCT VERSION :";
                  bstrLicInfo = bstrLicInfo + GetProductVersion();
                  bstrLicInfo = bstrLicInfo + "\r\n";
                  bstrLicInfo = bstrLicInfo + "CPUID           :";
                  bstrLicInfo = bstrLicInfo + m_bstrCPUid;
                  bstrLicInfo = bstrLicInfo + "\r\n\r\n";
                  string bstrUProf = m_FormattedUserProfile;
                  bstrLicInfo = bstrLicInfo + bstrUProf;
                  bstrLicInfo = bstrLicInfo + "\r\n";
                  bstrLicInfo = bstrLicInfo + GetProductName();
                  bstrLicInfo = bstrLicInfo + ".";
                  bstrTemp = bstrTemp + bstrLicInfo;
              }
              else if (index == 2)
              {
                  bstrSubject = bstrSubject + " - License component initialization failed";
                  bstrTemp = bstrTemp + "Title              -   Error Notification\r\n\r\n";
                  bstrTemp = bstrTemp + "Error              -   License component initialization failed\r\n\r\n";
                  bstrTemp = bstrTemp + "Situation          -   SLIMSClient object creation failed\r\n\r\n";
                  bstrTemp = bstrTemp + "Possible causes:   1. SOAP Client object initialization failed, as WSDL file is \r\n";
                  bstrTemp = bstrTemp + "                      corrupted.\r\n";
                  bstrTemp = bstrTemp + "                   2. MSSOAP client object instance creation failed. Check for \r\n";
                  bstrTemp = bstrTemp + "                      MSSOAP properly registered on users' machine.\r\n";
                  bstrTemp = bstrTemp + "                   3. Unable to extract required files at run time, because of \r\n";
                  bstrTemp = bstrTemp + "                      folder permissions.\r\n";
                  bstrTemp = bstrTemp + "                   4. SOAP Client object initialization called without WSDL file.\r\n\r\n";

                  string bstrPrdtInfo = m_FormattedPrdtInfo;
                  bstrTemp = bstrTemp + bstrPrdtInfo;

                  bstrTemp = bstrTemp + "CPUID               :" + m_bstrCPUid;
                  bstrTemp = bstrTemp + "\r\n\r\n";
                  bstrTemp = bstrTemp + m_FormattedUserProfile;
                  bstrTemp = bstrTemp + "\r\n\r\n";
              }

              MsgBody = bstrTemp;
              string bstrRetMsg;

              // E-mail to  : <E-mail id>
              // Subject    : <Subject>
              // <Contents of mail>
              RetrieveBodyMsg = "E-mail to  : ";
              bstrRetMsg = RetrieveBodyMsg + bstrTo;
              RetrieveBodyMsg = bstrRetMsg;
              bstrRetMsg = bstrRetMsg + "\r\n";
              RetrieveBodyMsg = bstrRetMsg;
              bstrRetMsg = bstrRetMsg + "Subject   : ";
              RetrieveBodyMsg = bstrRetMsg;
              bstrRetMsg = bstrRetMsg + bstrSubject;
              RetrieveBodyMsg = bstrRetMsg;
              bstrRetMsg = bstrRetMsg + "\r\n";
              RetrieveBodyMsg = bstrRetMsg;
              bstrRetMsg = bstrRetMsg + bstrTemp;
              RetrieveBodyMsg = bstrRetMsg;

              return -1; 
          }

          /// <summary>
          /// Builds and sends a request chosen by index: 0 quote, 1 manual move, 2 registration-ID
          /// troubleshooting, 3 technical query, 4 subscription renewal, 5 payment details, 6
          /// additional information, any other value technical query. ReasonForMove serves as the
          /// free text for 1, 2, 5 and 6. Returns 1 when the client reports success; otherwise 0
          /// with the preview filled.
          /// </summary>
          public int SendQuoteMail(Int32 index, string SubscriptionDetails, string ReasonForMove, ref string RetrieveBodyMsg, CCCEParentPage ptrReqQuote)
          {
              string bstrTemp = null;
              // Only index 1 puts the reason at the top. string.Compare ranks null below the empty
              // string, so a null reason passes this test and adds the header with nothing after
              // it. The checks further down behave the same way.
              if ((index == 1) && (string.Compare(ReasonForMove, "") != 0))
              {
                  bstrTemp = bstrTemp + "Reason for License Move\t:\r\n";
                  bstrTemp = bstrTemp + ReasonForMove;
                  bstrTemp = bstrTemp + "\r\n";
              }
              
              // The user values are read once here. The quote branch uses these copies, while the
              // personal information branch calls the getters again.
              string bstrEMail = GetUserEmailAddress();		
              string bstrName = GetUserName();
              string bstrPhone = GetUserPhoneNum();
              string bstrAddress = GetUserCompanyAddress();
        
              // Preparing Mail Messages				
              bstrTemp = bstrTemp + "==================================================================\r\n";
              bstrTemp = bstrTemp + "Product Information\r\n";
              bstrTemp = bstrTemp + "==================================================================\r\n";
              bstrTemp = bstrTemp + "Product Name              :";
              bstrTemp = bstrTemp + m_bstrPrdName;
              bstrTemp = bstrTemp + "\r\n";
              bstrTemp = bstrTemp + "Product Version           :";
              bstrTemp = bstrTemp + GetProductVersion();
              bstrTemp = bstrTemp + "\r\n";
              // Index 1 labels the CPU id as new; every other index labels it as the current one.
              if (index == 1)
                  bstrTemp = bstrTemp + "New CPUID                 :";
              else
                  bstrTemp = bstrTemp + "CPUID                     :";
              bstrTemp = bstrTemp + m_bstrCPUid;
              bstrTemp = bstrTemp + "\r\n";
              // The subscription line is added for any index when SubscriptionDetails is
              // non-empty.
              if (SubscriptionDetails != null && SubscriptionDetails.Length > 0)
              {
                  bstrTemp = bstrTemp + "Subscription Period       :";
                  bstrTemp = bstrTemp + SubscriptionDetails;
                  bstrTemp = bstrTemp + "\r\n";
              }

              // Indices 5, 2 and 6 each place ReasonForMove under a heading of their own, and
              // index 1 already used it at the top. Other indices ignore it.
              if (index == 5)
              {
                  if (string.Compare(ReasonForMove, "") != 0)
                  {
                      bstrTemp = bstrTemp + "==================================================================\r\n\r\n\r\n";
                      bstrTemp = bstrTemp + "Payment Details\r\n";
                      bstrTemp = bstrTemp + "==================================================================\r\n";
                      bstrTemp = bstrTemp + ReasonForMove;
                      bstrTemp = bstrTemp + "\r\n\r\n";
                  }
              }
              else if (index == 2)
              {
                  if (string.Compare(ReasonForMove, "") != 0)
                  {
                      bstrTemp = bstrTemp + "==================================================================\r\n\r\n\r\n";
                      bstrTemp = bstrTemp + "Customer Information regarding RID - Troubleshoot\r\n";
                      bstrTemp = bstrTemp + "==================================================================\r\n";
                      bstrTemp = bstrTemp + ReasonForMove;
                      bstrTemp = bstrTemp + "\r\n\r\n";
                  }
              }
              else if (index == 6)
              {
                  if (string.Compare(ReasonForMove, "") != 0)
                  {
                      bstrTemp = bstrTemp + "==================================================================\r\n\r\n\r\n";
                      bstrTemp = bstrTemp + "Customer Request For Additional Information  - ";
                      bstrTemp = bstrTemp + m_bstrPrdName;
                      bstrTemp = bstrTemp + "\r\n";
                      bstrTemp = bstrTemp + "==================================================================\r\n";
                      bstrTemp = bstrTemp + ReasonForMove;
                      bstrTemp = bstrTemp + "\r\n\r\n";
                  }
              }

              // Indices 0 and 4 need ptrReqQuote with m_pSA holding at least seven entries: slot 3
              // name, 4 company, 5 email, 6 phone. No other index touches ptrReqQuote, so it may
              // be null for them.
              if (index == 0 || index == 4)
              {
                  bstrTemp = bstrTemp + "==================================================================\r\n\r\n\r\n";
                  bstrTemp = bstrTemp + "Quote to be sent to:\r\n";
                  bstrTemp = bstrTemp + "==================================================================\r\n";
                  bstrTemp = bstrTemp + "Name             :";
                  bstrTemp = bstrTemp + ptrReqQuote.m_pSA[3];
                  bstrTemp = bstrTemp + "\r\n";
                  bstrTemp = bstrTemp + "Email Id         :";
                  bstrTemp = bstrTemp + ptrReqQuote.m_pSA[5];
                  bstrTemp = bstrTemp + "\r\n";
                  bstrTemp = bstrTemp + "Phone            :";
                  bstrTemp = bstrTemp + ptrReqQuote.m_pSA[6];
                  bstrTemp = bstrTemp + "\r\n";
                  bstrTemp = bstrTemp + "Company Name     :";
                  bstrTemp = bstrTemp + ptrReqQuote.m_pSA[4];
                  bstrTemp = bstrTemp + "\r\n";
                  bstrTemp = bstrTemp + "==================================================================\r\n\r\n\r\n";
                  bstrTemp = bstrTemp + "Quote requested by:\r\n";
                  bstrTemp = bstrTemp + "==================================================================\r\n";
                  bstrTemp = bstrTemp + "Name             :";
                  bstrTemp = bstrTemp + bstrName;
                  bstrTemp = bstrTemp + "\r\n";
                  bstrTemp = bstrTemp + "Email Id         :";
                  bstrTemp = bstrTemp + bstrEMail;
                  bstrTemp = bstrTemp + "\r\n";
                  bstrTemp = bstrTemp + "Phone            :";
                  bstrTemp = bstrTemp + bstrPhone;
                  bstrTemp = bstrTemp + "\r\n";
                  bstrTemp = bstrTemp + "Company Name     :";
                  bstrTemp = bstrTemp + GetUserCompanyName();
                  bstrTemp = bstrTemp + "\r\n";
                  bstrTemp = bstrTemp + "Company Address  :";
                  bstrTemp = bstrTemp + bstrAddress;
                  bstrTemp = bstrTemp + "\r\n";
              }
              else
              {

                  // Every other index ends with the user's own details, without the company
                  // address.
                  bstrTemp = bstrTemp + "==================================================================\r\n\r\n\r\n";
                  bstrTemp = bstrTemp + "Personal Information\r\n";
                  bstrTemp = bstrTemp + "==================================================================\r\n";
                  bstrTemp = bstrTemp + "Name             :";
                  bstrTemp = bstrTemp + GetUserName();
                  bstrTemp = bstrTemp + "\r\n";
                  bstrTemp = bstrTemp + "Email Id         :";
                  bstrTemp = bstrTemp + GetUserEmailAddress();
                  bstrTemp = bstrTemp + "\r\n";
                  bstrTemp = bstrTemp + "Phone            :";
                  bstrTemp = bstrTemp + GetUserPhoneNum();
                  bstrTemp = bstrTemp + "\r\n";
                  bstrTemp = bstrTemp + "Company Name     :";
                  bstrTemp = bstrTemp + GetUserCompanyName();
                  bstrTemp = bstrTemp + "\r\n";
              }

              string bstrTo;
              string bstrSubject;
              // Indices 0, 4 and 5 go to the sales address, and every other value, including the
              // default, goes to support. Example: index 4 with m_bstrPrdName "P" gives "P -
              // Subscription Renewal Request" to sales.
              switch (index)
              {
                  case 0: bstrSubject = m_bstrPrdName;
                      bstrSubject = bstrSubject + " - Request for Quote";
                      // Sales Part
                      bstrTo = "sales@vendor.example";
                      break;
                  case 1:
                      // Manually Move License
                      bstrSubject = m_bstrPrdName;
                      bstrSubject = bstrSubject + " - Manual License Move Request";
                      if (string.Compare(GetProductName(), "EnSuite") == 0)
                      {
                          bstrTo = "support@vendor.example";
                      }
                      else
                      {
                          bstrTo = "support@vendor.example";
                      }
                      break;
                  case 2:
                      // Other Issue (Datacenter) Troubleshooting RID
                      bstrSubject = m_bstrPrdName;
                      bstrSubject = bstrSubject + " - Other Issue (Datacenter) Troubleshooting RegID";
                      if (string.Compare(GetProductName(), "EnSuite") == 0)
                      {
                          bstrTo = "support@vendor.example";
                      }
                      else
                      {
                          bstrTo = "support@vendor.example";
                      }
                      break;
                  case 3: bstrSubject = m_bstrPrdName;
                      bstrSubject = bstrSubject + " - Technical Query";
                      if (string.Compare(GetProductName(), "EnSuite") == 0)
                      {
                          bstrTo = "support@vendor.example";
                      }
                      else
                      {
                          bstrTo = "support@vendor.example";
                      }
                      break;
                  case 4:
                      bstrSubject = m_bstrPrdName;
                      bstrSubject = bstrSubject + " - Subscription Renewal Request";
                      bstrTo = "sales@vendor.example";
                      break;
                  case 5:
                      bstrSubject = m_bstrPrdName;
                      bstrSubject = bstrSubject + " - Payment Details";
                      // Sales Part
                      bstrTo = "sales@vendor.example";
                      break;
                  case 6:
                      bstrSubject = m_bstrPrdName;
                      bstrSubject = bstrSubject + " - Additional Information Request To Sales Dept (Sales)";
                      if (string.Compare(GetProductName(), "EnSuite") == 0)
                      {
                          bstrTo = "support@vendor.example";
                      }
                      else
                      {
                          bstrTo = "support@vendor.example";
                      }
                      break;
                  default:
                      bstrSubject = m_bstrPrdName;
                      bstrSubject = bstrSubject + " - Technical Query";
                      if (string.Compare(GetProductName(), "EnSuite") == 0)
                      {
                          bstrTo = "support@vendor.example";
                      }
                      else
                      {
                          bstrTo = "support@vendor.example";
                      }
                      break;
              }



              // The customer address read at the top is the first argument, as in the other
              // sending methods.
              int iRet = (bool)m_pSLIMSClient.SendMailtoWebService(bstrEMail, bstrTo, null, bstrSubject, bstrTemp) == true ? 1 : 0;
              if (iRet == 0)
              {
                  // E-mail to  : <E-mail id>
                  // Subject    : <Subject>
                  // <Contents of mail>
                  string bstrRetMsg;
                  RetrieveBodyMsg = "E-mail to  : ";
                  bstrRetMsg = RetrieveBodyMsg + bstrTo;
                  RetrieveBodyMsg = bstrRetMsg;
                  bstrRetMsg = bstrRetMsg + "\r\n";
                  RetrieveBodyMsg = bstrRetMsg;
                  bstrRetMsg = bstrRetMsg + "Subject   : ";
                  RetrieveBodyMsg = bstrRetMsg;
                  bstrRetMsg = bstrRetMsg + bstrSubject;
                  RetrieveBodyMsg = bstrRetMsg;
                  bstrRetMsg = bstrRetMsg + "\r\n";
                  RetrieveBodyMsg = bstrRetMsg;
                  bstrRetMsg = bstrRetMsg + bstrTemp;
                  RetrieveBodyMsg = bstrRetMsg;
              }
              return iRet;
          }

        
    }
}
