/*
 * Runs LicenseEntryClass through its licence pages without a window. Entry wires the page callback
 * so that each page is recorded as a copy, and the answer function picks the button that goes back
 * in the page's last slot. Each test sets answer before the call that shows pages:
 * DRARINIXValidateSubscriptionLicense, UnabletoConnect or FlowRoute. It then compares the recorded
 * page ids in slot 0, and the texts in slots 4 and 5, with the route it expects. The licence keys
 * the tests create go to a registry folder under the temp path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using RenlaNor;
using Xunit;

namespace EnSuite.Tests
{
    // The licence flow of RenlaNor against the refusing licence-server and key-library stand-ins,
    // answered the way the document manager's licence wizard answers it.
    public class LicenceFlowTests
    {
        const string Product = "LicenceFlowTest";
        /// <summary>
        /// Product is also the first value handed to Initialize2, so this is the key the entry
        /// looks under. Creating it empty moves the tamper test's status from -2 to -6.
        /// </summary>
        const string LicenceKey = @"SOFTWARE\WELVIFEN\" + Product + @"\13.X";

        /// <summary>
        /// The variable is set in the static constructor so that it is in place before any test of
        /// the class touches Registry.
        /// </summary>
        static LicenceFlowTests()
        {
            // Keeps the licence keys the tests create out of the machine's registry.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "LicenceFlowTests-registry"));
        }

        // Records each page shown; answer writes the user's entries into the page and returns the button.
        readonly List<string[]> pages = new List<string[]>();
        /// <summary>
        /// Until a test sets its own answer, every page shown is closed.
        /// </summary>
        Func<string[], string> answer = p => "Close";

        LicenseEntryClass Entry()
        {
            var entry = new LicenseEntryClass();
            // The first value is Product, which ties the entry to LicenceKey. The flow's pages
            // reach the test only through the callback that follows.
            entry.Initialize2(new[] { Product, "PCODE-1", "1302", "13.2", Path.GetTempPath(), "user", "",
                "Ann User", "ann@example.com", "Example Co", "1 Road", "555-0100", "directions",
                "1", null, null, null, null, null, "0" }, pSA =>
                {
                    // The copy is taken before the answer writes the user's entries and button
                    // into the array, so pages keeps each page as it was shown.
                    pages.Add((string[])pSA.Clone());
                    // The flow reads the chosen button from the last slot once the callback
                    // returns.
                    pSA[pSA.Length - 1] = answer(pSA);
                });
            return entry;
        }

        /// <summary>
        /// Slot 0 carries the page number as text, which is compared against the ePAGENAME values
        /// cast to int.
        /// </summary>
        static int Id(string[] pSA) => Convert.ToInt32(pSA[0]);

        [Fact]
        public void WithoutAKeyTheServerRefusesTheRegistration()
        {
            var entry = Entry();
            int status = 0;
            // With 7 and no licence key, the refusal comes back as status -2 and no page is shown.
            entry.DRARINIXValidateSubscriptionLicense(7, ref status);
            Assert.Equal(-2, status);
            Assert.Empty(pages);

            answer = p =>
            {
                // An empty answer leaves the "Connecting" display page without pressing anything,
                // so the flow moves on to the server's reply. Other pages are closed.
                if (Id(p) != (int)ePAGENAME.INVALID_LICENSE_PAGE) return Id(p) == (int)ePAGENAME.LICENSE_RENEW_DISPLAY_PAGE && p[5].StartsWith("Connecting") ? "" : "Close";
                p[6] = "Registration";
                p[7] = "RID-42";
                return "Next";
            };
            entry.DRARINIXValidateSubscriptionLicense(1, ref status);
            Assert.Equal(-2, status);
            // The route is the invalid-licence page, then the renew display page twice: once while
            // connecting, then with the refusal.
            Assert.Equal(new[] { (int)ePAGENAME.INVALID_LICENSE_PAGE, (int)ePAGENAME.LICENSE_RENEW_DISPLAY_PAGE, (int)ePAGENAME.LICENSE_RENEW_DISPLAY_PAGE }, pages.ConvertAll(Id));
            Assert.Contains("did not accept the registration ID RID-42", pages[2][5]);
        }

        [Fact]
        public void TamperedKeysLeadToRegistrationAndToAReportOfTheCorruptedLicence()
        {
            // Close releases the handle to the key; the key itself stays until finally deletes it.
            Registry.LocalMachine.CreateSubKey(LicenceKey).Close();
            try
            {
                var entry = Entry();
                int status = 0;
                entry.DRARINIXValidateSubscriptionLicense(1, ref status);
                // The key exists but holds nothing, so the licence counts as tampered: status -6
                // after one invalid-licence page, which the default answer closes.
                Assert.Equal(-6, status);
                Assert.Equal((int)ePAGENAME.INVALID_LICENSE_PAGE, Id(Assert.Single(pages)));

                // With the server out of reach as well, the error page offers to report the corrupted licence.
                pages.Clear();
                // Every page is answered with Next except the e-mail page, which is closed so the
                // flow ends there.
                answer = p => Id(p) == (int)ePAGENAME.EMAIL_INFORMATION ? "Close" : "Next";
                entry.UnabletoConnect();
                Assert.Equal(new[] { (int)ePAGENAME.NOTIFY_ERROR_PAGE, (int)ePAGENAME.EMAIL_INFORMATION_INTERMEDIATE, (int)ePAGENAME.EMAIL_INFORMATION }, pages.ConvertAll(Id));
                Assert.Equal("Next", pages[0][5]);
                // Slot 4 of the e-mail page holds its subject line.
                Assert.Contains(" - License Corrupted", pages[2][4]);
            }
            finally
            {
                // The key is removed even on failure, because while it exists the first test would
                // see -6 instead of -2.
                Registry.LocalMachine.DeleteSubKey(LicenceKey);
            }
        }

        [Fact]
        public unsafe void ExpiredLicencesLeadToAQuoteARenewalOrTheRegID()
        {
            var entry = Entry();
            int key;
            // Both FlowRoute tests call InitComponent first, with the address of a local int.
            entry.InitComponent(&key);

            // Expired demo: the quote request cannot be mailed, so it is shown for sending by hand.
            answer = p =>
            {
                if (Id(p) == (int)ePAGENAME.DEMO_LICENSE_EXPIRED_PAGE) p[6] = "Request for Quote";
                if (Id(p) == (int)ePAGENAME.RFQ_MISSING_ID) p[7] = "1 Year";
                return Id(p) == (int)ePAGENAME.EMAIL_INFORMATION ? "Close" : "Next";
            };
            entry.FlowRoute(ePAGENAME.DEMO_LICENSE_EXPIRED_PAGE);
            Assert.Equal(new[] { (int)ePAGENAME.DEMO_LICENSE_EXPIRED_PAGE, (int)ePAGENAME.RFQ_MISSING_ID, (int)ePAGENAME.EMAIL_INFORMATION }, pages.ConvertAll(Id));
            Assert.Contains(" - Request for Quote", pages[2][4]);

            // Expired subscription: Back from the renewal request drops it, and the RegID entered instead is refused.
            pages.Clear();
            // step counts the callback's calls, so one answer can choose differently on a second
            // visit. Step 1 is the expiry page (Send SubScription), step 2 the request page
            // (Back), and step 3 the expiry page again (Enter RegID). Step 4 takes RID-7, step 5
            // is Connecting, and step 6 is closed.
            int step = 0;
            answer = p =>
            {
                step++;
                if (Id(p) == (int)ePAGENAME.SUB_LICENSE_EXPIRED_PAGE) p[6] = step == 1 ? "Send SubScription" : "Enter RegID";
                if (Id(p) == (int)ePAGENAME.RFQ_MISSING_ID) return "Back";
                if (Id(p) == (int)ePAGENAME.INTERIM_PRODUCT_REGISTRATION) p[6] = "RID-7";
                return Id(p) == (int)ePAGENAME.LICENSE_RENEW_DISPLAY_PAGE ? (p[5].StartsWith("Connecting") ? "" : "Close") : "Next";
            };
            entry.FlowRoute(ePAGENAME.SUB_LICENSE_EXPIRED_PAGE);
            Assert.Equal(new[] { (int)ePAGENAME.SUB_LICENSE_EXPIRED_PAGE, (int)ePAGENAME.RFQ_MISSING_ID, (int)ePAGENAME.SUB_LICENSE_EXPIRED_PAGE,
                (int)ePAGENAME.INTERIM_PRODUCT_REGISTRATION, (int)ePAGENAME.LICENSE_RENEW_DISPLAY_PAGE, (int)ePAGENAME.LICENSE_RENEW_DISPLAY_PAGE }, pages.ConvertAll(Id));
            // The sixth page is the server's reply, which names the RegID it refused.
            Assert.Contains("RID-7", pages[5][5]);
        }

        [Fact]
        public unsafe void AValidLicenceIsNotReleasedAndAFailedConnectionEndsTheFlow()
        {
            var entry = Entry();
            int key;
            entry.InitComponent(&key);

            answer = p => Id(p) == (int)ePAGENAME.NOTIFY_ERROR_PAGE || Id(p) == (int)ePAGENAME.CONNECTFAILURE_PAGE ? "Close" : "Next";
            entry.FlowRoute(ePAGENAME.VALID_LICENSE_PAGE);
            Assert.Equal(new[] { (int)ePAGENAME.VALID_LICENSE_PAGE, (int)ePAGENAME.RELEASE_REQUEST_DISPLAY_RELEASES, (int)ePAGENAME.NOTIFY_ERROR_PAGE }, pages.ConvertAll(Id));
            // On this route the notify page carries nothing in slot 5; after the corrupted licence
            // it carried Next.
            Assert.Equal("", pages[2][5]);

            pages.Clear();
            entry.FlowRoute(ePAGENAME.CONNECTFAILURE_PAGE);
            // The CONNECTFAILURE page is closed, and UnabletoConnect then shows a notify page
            // whose message in slot 4 starts with the connection failure.
            entry.UnabletoConnect();
            Assert.Equal(new[] { (int)ePAGENAME.CONNECTFAILURE_PAGE, (int)ePAGENAME.NOTIFY_ERROR_PAGE }, pages.ConvertAll(Id));
            Assert.StartsWith("Unable to connect to the server.", pages[1][4]);
            Assert.Equal("", pages[1][5]);
        }
    }
}
