using System;


using PLMComponents.Parasolid;
using PK = PLMComponents.Parasolid.PK_.Unsafe;
using System.Collections.Generic;

namespace DRARINIX.Drivers    //CoreProfileDrivers
{
    /// <summary>
    /// In-memory store for the kernel's rollback deltas; a delta's key is its list position plus
    /// one, so the first key is 1 and 0 is never issued.
    /// </summary>
    internal class DeltaFrustrum
    {
        private int NullObjectCnt;
        private List<object> deltaList = new List<object>();

        public DeltaFrustrum()
        {
        }

        public PK.ERROR.code_t OpenDeltaForRead(PK.DELTA_t key )
        {
            Delta delta = new Delta(true);

		    //find which chain this is in the chain list

		    // verify must be associated with master
		    int index = (int)key.Value - 1;
		    // Keys outside 1..Count, or whose slot was deleted, are reported as no_such_chain.
		    if(index >= deltaList.Count || index < 0)
		    {
			    return(PK.ERROR.code_t.no_such_chain );
		    }

		    //cast into chain
		    object o = deltaList[index];
		    if(o == null)
			    return(PK.ERROR.code_t.no_such_chain);
		    delta = (Delta)o;
		
		    // check not already open and has not been committed to master
		    if(delta.openForRead)
			    return(PK.ERROR.code_t.no_such_chain );

		    //open the chain for read
		    delta.open = true;
		    // Reading restarts from the first byte each time a delta is opened for read.
		    delta.openForRead = true;
		    delta.offset = 0;

		    //store back into list
		    deltaList[index] = delta;

		    return(PK.ERROR.code_t.no_errors );
        }

        /// <summary>
        /// Appends a new open delta and returns its key as the new list count, e.g. the third delta
        /// gets key 3.
        /// </summary>
        public unsafe PK.ERROR.code_t OpenDeltaForWrite( PK.PMARK_t pmark, PK.DELTA_t * key )
        {
            try{
		    //create a new delta object to put on the stream
            Delta delta = new Delta(true );

            delta.pmark = pmark;
		    delta.open = true;

		    //add the chain to the list

		    deltaList.Add(delta);

		    //tell the kernel where it is
		    *key= (PK.DELTA_t)deltaList.Count;

            return (PK.ERROR.code_t.no_errors);
            }
            catch 
            {
                return (PK.ERROR.code_t.can_not_open_for_write);
            }
        }

        /// <summary>
        /// Appends nBytes to the delta, growing its buffer in whole 1024-byte steps.
        /// </summary>
        public unsafe PK.ERROR.code_t WriteDelta(PK.DELTA_t key, uint nBytes, byte * bytes )
        {
            //raw stream chain
            Delta delta = new Delta(true );

            //check that we have a valid chain
            int index = (int)key.Value - 1;
            if(index >= deltaList.Count || index < 0 )
            {
                return(PK.ERROR.code_t.no_such_chain );
            }

            object o = deltaList[index];
            if(o == null)
            {
                return(PK.ERROR.code_t.no_such_chain );
            }

            //cast into chain
            delta = (Delta)o;

            //check the chain is open for write
            if(false == delta.open)
            {
                return(PK.ERROR.code_t.no_such_chain );
            }

            // Writing to a delta that is open for read is refused.
            if(delta.openForRead)
            {
                return(PK.ERROR.code_t.no_such_chain );
            }

            try
            {
                long size = 0, stepVal = 0;

                if(delta.data == null )
                {
                    // Rounds up to whole kilobytes, e.g. 1500 bytes gives 1 step plus a remainder,
                    // so 2 steps and a 2048-byte buffer.
                    stepVal = Math.DivRem(nBytes , 1024, out size);
                    if(size > 0)
                        stepVal++;

                    // A zero-byte first write leaves data null.
                    if(stepVal > 0 )
                        delta.data =new byte[stepVal*1024];
                }
                else
                {
                    // Computes the shortfall between free space and the request, e.g. 2048
                    // capacity, 2000 used, 100 new gives 52 and so one more kilobyte.
                    stepVal =  Math.DivRem(nBytes - delta.data.Length+ delta.nBytes , 1024 , out size);
                    if(size > 0 )
                        stepVal++;

                    // When the request fits in the free space the quotient is zero or negative,
                    // and the buffer is kept as is.
                    if(stepVal > 0)
                    {
                        byte [] temp = delta.data;
                        delta.data= new byte[temp.Length + stepVal*1024];
                        System.Buffer.BlockCopy(temp , 0 , delta.data , 0 , temp.Length );
                    }
                }

                System.Runtime.InteropServices.Marshal.Copy( new System.IntPtr(bytes), delta.data , (int)delta.nBytes , (int)nBytes) ;
                delta.nBytes += nBytes;
                // Delta is a struct, so the modified copy must be stored back or the changes are
                // lost.
                deltaList[index] = delta;
                return(PK.ERROR.code_t.no_errors );    
            }
            catch
            {
                return(PK.ERROR.code_t.can_not_open_for_write);

            }
        }

        // Reads from a open delta previously created by OpenDeltaForRead, at the current offset.
        // This should not be called unless OpenDeltaForRead has been called first.  If memo is an 
        // address of memory with less bytes in it than nBytes, bad things will happen.
        public unsafe PK.ERROR.code_t ReadDelta(PK.DELTA_t key, uint nBytes,byte * bytes )
        {
            //raw stream chain
            Delta delta = new Delta(true );
            
            //check that we have a valid chain
            int index = (int)key.Value - 1;
            if(index >= deltaList.Count || index < 0 )
            {
                return(PK.ERROR.code_t.no_such_chain );
            }

            object o = deltaList[index];
            if(o == null)
            {
                return(PK.ERROR.code_t.no_such_chain );
            }

            //cast into chain		
            delta = (Delta)o;

            //check the chain is open for read
            if(false == delta.open || false == delta.openForRead)
            {
                return(PK.ERROR.code_t.no_such_chain );
            }

            // The sum is done in ulong so a large nBytes cannot wrap past the end check.
            if((ulong)nBytes + (ulong)delta.offset > (ulong)delta.nBytes )
            {
                return(PK.ERROR.code_t.dlt_end );
            }

            // A null destination still advances the offset, skipping nBytes without copying.
            if( bytes!= (byte*)0)
            {
                System.IntPtr p = new System.IntPtr(bytes);
                System.Runtime.InteropServices.Marshal.Copy(delta.data, delta.offset , p, (int)nBytes);
            }
            delta.offset += (int)nBytes;
            deltaList[index] = delta;

            return(PK.ERROR.code_t.no_errors );    
}

        public PK.ERROR.code_t DeleteDelta(PK.DELTA_t key)
        {
            //raw stream delta
            Delta delta = new Delta(true );

            //check that we have a valid delta
            int index = (int)key.Value - 1;
            if(index >= deltaList.Count || index < 0 )
            {
                return(PK.ERROR.code_t.no_such_chain );
            }

            object o = deltaList[index];
            if(o == null)
            {
                return(PK.ERROR.code_t.no_such_chain );
            }

            //cast into delta		
            delta = (Delta)o;

            //check the delta is closed before deleting
            if(delta.open == true)
            {
                // Only closed deltas can be deleted.
                return(PK.ERROR.code_t.no_such_chain );
            }

            //remove the delta 
            deltaList[index] = null ;
            // Slots are nulled rather than removed so other keys keep their positions; once every
            // slot is null the list is cleared and key numbering restarts at 1.
            if (++NullObjectCnt == deltaList.Count)
            {
                deltaList.Clear();
                NullObjectCnt = 0;
            }

            return(PK.ERROR.code_t.no_errors );    
}

        public PK.ERROR.code_t CloseDelta(PK.DELTA_t key)
        {
            //delta
            Delta delta = new Delta(true );

		    //find which chain this is in the chain list

		    // verify must be associated with master
		    int index = (int)key.Value - 1;
		    if(index >= deltaList.Count || index < 0 )
		    {
			    return(PK.ERROR.code_t.no_such_chain );
		    }

		    //cast into chain
		    object o = deltaList[index];
		    if(o == null)
			    return(PK.ERROR.code_t.no_such_chain);
		    delta = (Delta)o;

		    //need to close the chain
		    delta.open = false;
		    delta.openForRead = false;

		    //store back into list
		    deltaList[index] = delta;

		    return(PK.ERROR.code_t.no_errors );    
}

        private int GetOpenDeltaCount()
        {
            int count = 0;
            for(int i = 0; i < deltaList.Count; i++)
            {
                if(deltaList[i] != null )
                    count++;
            }
            return(count);
        }

        /// <summary>
        /// Per-delta state; a value type, so every method copies it out of the list and writes it
        /// back.
        /// </summary>
        private struct Delta
        {
            //<summary>
            // The pmark is used for jorunaling.  It tells Frustrum which
            // pmark to associate with this chain when writing the journal
            // file.
            // </summary>
            public PK.PMARK_t   pmark;
  
            //<summary>
            // Since this is an in memory stream frustrum, we store the data in
            // a c# byte array called data.  Note that the array is contant
            // and if we need to grow it, we create a new array then copy the old bytes 
            // into the new space.
            //</summary>
            public byte[] data;

            //<summary>
            // Frustrum's write calls writes at the end of the file, so we
            // need to keep track if of how many bytes were actuall written
            // (and not just alloced for the buffer size).
            //</summary>
            public uint nBytes;

            //<summary>
            // This frustrum simply writes to an in memory buffer, so the file
            // offset is just an integer that needs to be kept track of.
            // </summary>
            public int offset;

            //<summary>
            // openForRead is set to true when the chain is opened for read
            // and false when closed.
            // </summary>
            public bool openForRead;


            //<summary>
            // open is used to determin of the chain is open.  It gets set
            // to true when opened and false when closed.
            // </summary>
            public bool open;

            /// <summary>
            /// The argument is ignored; it exists only because a struct cannot declare a
            /// parameterless constructor here.
            /// </summary>
            public Delta(bool dummy)
            {
                pmark = new PK.PMARK_t();
                nBytes = 0;
                data = null;
                offset = 0;
                open = false;
                openForRead = false;
            }
        }
    }
}
