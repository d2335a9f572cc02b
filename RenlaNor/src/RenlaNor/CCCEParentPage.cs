/*
 * Base of the wizard pages. Each page keeps the one before it and, through the linking
 * constructors, becomes that page's next page, forming a doubly linked chain. Subclasses fill
 * m_pSA with display strings and implement CreateNextPage, returning null when the wizard ends.
 * DeleteTail cuts the chain directly after a page.
 */
namespace RenlaNor
{
    using System;

    internal abstract class CCCEParentPage
    {
        public CCCEParentPage m_pPrevious;
        public CCCEParentPage m_pNext;
        public ePAGENAME m_ePageName;
        public CCCEPageMgr m_pDRARINIXPageMgr;
        /// <summary>
        /// Display strings for the host; in every page here slot 0 is the page enum as a number and
        /// slot 1 the window title.
        /// </summary>
        public string[] m_pSA;

        public abstract CCCEParentPage CreateNextPage(CCCEParentPage Previous);

        public CCCEParentPage(CCCEParentPage Previous, CCCEPageMgr pDRARINIXPageMgr)
        {
            this.m_pDRARINIXPageMgr = pDRARINIXPageMgr;
            this.m_pSA = null;
            this.m_pPrevious = Previous;
            this.m_pNext = null;
            if (Previous != null)
            {
                // Linking overwrites any next page the previous page already had, without
                // disposing it.
                Previous.m_pNext = this;
            }
        }

        /// <summary>
        /// Same linking as above, but m_pDRARINIXPageMgr stays null, so a derived constructor that reads
        /// the manager would throw.
        /// </summary>
        public CCCEParentPage(CCCEParentPage Previous)
        {
            this.m_pSA = null;
            this.m_pPrevious = Previous;
            this.m_pNext = null;
            if (Previous != null)
            {
                Previous.m_pNext = this;
            }
        }

        public CCCEParentPage()
        {
        }

        /// <summary>
        /// Only the direct next page is disposed, and only if it implements IDisposable. Pages
        /// further down are not visited, and that page's own links are left unchanged.
        /// </summary>
        public void DeleteTail()
        {
            CCCEParentPage m_pNext = this.m_pNext;
            if (m_pNext != null)
            {
                IDisposable disposable = m_pNext as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
                this.m_pNext = null;
            }
        }
    }
}
