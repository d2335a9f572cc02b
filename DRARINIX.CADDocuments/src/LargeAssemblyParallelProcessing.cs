/*
 * Walks an array of leaf tree nodes and reads each file node's material-type property data and
 * node name, using a fixed set of ManualResetEvent slots sized by the maximum thread count. The
 * caller builds it with the exchange object, a product-details bit mask and the slot count. It
 * then passes in the nodes with SetUniqueFileNodes and calls ProcessLeafNodesCollection.
 * CloseParallelProcessing afterwards drops the references and zeroes the counts. All node reads in
 * ProcessLeafNodesCollection run on the calling thread, and each slot event is set again after its
 * node is read.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using DRARINIX.MelveTor;
using DRARINIX.LorlaLio;
using DRARINIX.EnSuiteUIUtility;
using UnifiedInterop;

namespace DRARINIX.CADDocuments
{
    class LargeAssemblyParallelProcessing
    {
        /// <summary>
        /// Bit mask tested in ProcessEachLeafNode, where the bit value 32 turns on 3D-attribute
        /// progress reporting.
        /// </summary>
        int productDetails = 0;
        int maxThreads = 0;
        int totalLeafNodes = 0;
        UnifiedInterop.ITreeNode[] arrayOfUniqueFileNodes = null;
        UnifiedInterop.IDataExchange iExchangeObj = null;
        /// <summary>
        /// One event per slot; the constructor fixes the array length at MaxThreads, and the events
        /// themselves are created in ProcessLeafNodesCollection.
        /// </summary>
        System.Threading.ManualResetEvent[] arrayManObjs = null;

        public LargeAssemblyParallelProcessing(UnifiedInterop.IDataExchange DataExchange_in, int ProductDetails, int MaxThreads)
        {
            this.iExchangeObj = DataExchange_in;
            this.productDetails = ProductDetails;
            this.maxThreads = MaxThreads;
            this.arrayManObjs = new ManualResetEvent[MaxThreads];
        }

        public void CloseParallelProcessing()
        {
            this.iExchangeObj = null;
            this.arrayOfUniqueFileNodes = null;
            this.totalLeafNodes = 0;
            this.productDetails = 0;
            Array.Clear(this.arrayManObjs, 0, this.maxThreads);
            this.arrayManObjs = null;
            this.maxThreads = 0;
        }
        public void SetUniqueFileNodes(ITreeNode[] LeafNodesCollection_in)
        {
            this.arrayOfUniqueFileNodes = LeafNodesCollection_in;
            // A null array throws here, and totalLeafNodes later bounds the second loop.
            this.totalLeafNodes = this.arrayOfUniqueFileNodes.Length;
        }

        public void ProcessLeafNodesCollection(BackgroundWorker worker)
        {
            int i = 0, slotPos = 0, threadPos = 0;
            System.Collections.Specialized.StringCollection materialUsageStrCol = null;
            VALUE_TYPE vType = VALUE_TYPE.VARIANT;

            // Fills every slot with the first maxThreads nodes, so the node array must hold at
            // least maxThreads entries or the indexing throws.
            for (i = 0, threadPos = 0; i < this.maxThreads; i++, threadPos++)
            {
                arrayManObjs[threadPos] = new ManualResetEvent(false);

                ITreeNode leafNode = this.arrayOfUniqueFileNodes[threadPos];

                FileItemNode leafFileNode = leafNode as FileItemNode;
                materialUsageStrCol = null;
                vType = VALUE_TYPE.VARIANT;
                leafFileNode.OriginalDataObject.GetPropertyData((UnifiedInterop.PROPERTY)(UnifiedInterop.PROPERTY.MATERIALTYPE), ref materialUsageStrCol, ref vType);
                string narad = leafFileNode.OriginalDataObject.NODENAME;
                arrayManObjs[threadPos].Set();
            }

            // With 4 slots and 10 nodes, i leaves the first loop at 4 and this loop reads nodes 4
            // to 9. WaitAny returns the lowest index among signaled events, and each slot is set
            // again before the next wait, so it keeps reporting the same free slot.
            while (i < this.totalLeafNodes)
            {
                slotPos = WaitHandle.WaitAny(this.arrayManObjs);
                threadPos = i++;
                ITreeNode leafNode = this.arrayOfUniqueFileNodes[threadPos];
                this.arrayManObjs[slotPos].Reset();
                FileItemNode leafFileNode = leafNode as FileItemNode;
                materialUsageStrCol = null;
                vType = VALUE_TYPE.VARIANT;
                leafFileNode.OriginalDataObject.GetPropertyData((UnifiedInterop.PROPERTY)(UnifiedInterop.PROPERTY.MATERIALTYPE), ref materialUsageStrCol, ref vType);
                string narad = leafFileNode.OriginalDataObject.NODENAME;
                this.arrayManObjs[slotPos].Set();

            }

            // Returns only once every slot is signaled, and the loops above set each one.
            WaitHandle.WaitAll(this.arrayManObjs);
        }

        private void ProcessEachLeafNode(UnifiedInterop.IDataExchange dataExch, ITreeNode leafNode, ManualResetEvent eveObj, BackgroundWorker worker, ICCEProgressDialog NodeProgressBar)
        {
            try
            {
                int Get3DAttributes = 32;
                // The bitwise AND isolates bit 32, so a productDetails of 33 reports progress and
                // 1 does not.
                if ((this.productDetails & Get3DAttributes) == Get3DAttributes)
                {
                    worker.ReportProgress(5);
                }
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("PEL " + ex.Message);
            }

            finally
            {
                // Runs on success and after an exception alike, so a thread waiting on this slot
                // is released either way.
                eveObj.Set();
            }
        }
    }
}
