using System;
using System.Collections;
using PLMComponents.Parasolid.PK_;
using PLMComponents.Parasolid.PK_.Unsafe;


namespace DRARINIX.Drivers
{
	/// <summary>
	/// Initializes and holds a Parasolid session
	/// </summary>
	public partial class Session
	{
		#region Private members
		/// <summary>
		/// Partition that was current right after the session started; ResetSessionPartition
		/// switches back to it.
		/// </summary>
		private PARTITION_t m_pInitPartition;
		/// <summary>
		/// The callback objects and the frustrums holding the delegates handed to the kernel live in
		/// fields so the delegates stay reachable for as long as this instance exists.
		/// </summary>
		private Frustrum frust = new Frustrum();
		private DeltaFrustrum deltaFrust = new DeltaFrustrum();
		private SESSION.frustrum_t frustrum;
		private DELTA.frustrum_t deltaFrustrum;
		private ERROR.frustrum_t errFrustrum;
		private MEMORY.frustrum_t memoryFrustrum;
		#endregion
	
		#region Initialization
		public Session() { GC.SuppressFinalize(this); }
		/// <summary>
		/// The finalizer stops the kernel session when this object is collected while its session
		/// runs: it runs only once this object's Start has succeeded and until Stop is called, so an
		/// object that never started a session, or was refused one, stops no other object's session.
		/// </summary>
		~Session()
		{
			Stop();
		}
		
		public unsafe bool Start()
		{
			// Each registration step runs only while bStart is still true, so the first non-zero
			// error code skips every later step.
			bool bStart = true;
			
			//create a frustrum of memory functions
			frustrum = new SESSION.frustrum_t();
			frustrum.fstart = new FSTART.f_t(frust.StartFrustrum);		
			frustrum.fstop = new FSTOP.f_t(frust.StopFrustrum);			
			frustrum.fabort = new FABORT.f_t(frust.AbortFrustrum);		
			frustrum.fmallo = new FMALLO.f_t(frust.GetMemory);			
			frustrum.fmfree = new FMFREE.f_t(frust.ReturnMemory);		
			frustrum.ffoprd = new FFOPRD.f_t(frust.OpenReadFrustrumFile);
			frustrum.ffopwr = new FFOPWR.f_t(frust.OpenWriteFrustrumFile);
			frustrum.ffclos = new FFCLOS.f_t(frust.CloseFrustrumFile);	
			frustrum.ffread = new FFREAD.f_t(frust.ReadFromFrustrumFile);
			frustrum.ffwrit = new FFWRIT.f_t(frust.WriteToFrustrumFile);
			frustrum.goclsg = new GOCLSG.f_t(frust.GOCloseSegment);		
			frustrum.goopsg = new GOOPSG.f_t(frust.GOOpenSegment);		
			frustrum.gosgmt = new GOSGMT.f_t(frust.GOSegment);			
			frustrum.ucoprd = new UCOPRD.f_t(frust.OpenUnicodeReadFrustrumFile);
			frustrum.ucopwr = new UCOPWR.f_t(frust.OpenUnicodeWriteFrustrumFile);
			// One error variable is shared by all steps; each check tests whatever the latest step
			// that ran stored in it.
			ERROR.code_t err = 0; 
			//register frustrum
				err = SESSION.register_frustrum(frustrum);
			if(err != 0) bStart = false;
	
			//register delta file handling
			if(bStart) 
			{
				deltaFrustrum = new DELTA.frustrum_t();
				deltaFrustrum.open_for_read_fn = new DELTA.open_for_read_f_t(deltaFrust.OpenDeltaForRead);
				deltaFrustrum.open_for_write_fn = new DELTA.open_for_write_f_t(deltaFrust.OpenDeltaForWrite);
				deltaFrustrum.read_fn = new DELTA.read_f_t(deltaFrust.ReadDelta);
				deltaFrustrum.write_fn = new DELTA.write_f_t(deltaFrust.WriteDelta);
				deltaFrustrum.close_fn = new DELTA.close_f_t(deltaFrust.CloseDelta);
				deltaFrustrum.delete_fn = new DELTA.delete_f_t(deltaFrust.DeleteDelta);
				err = DELTA.register_callbacks(deltaFrustrum);
			}
			if(err != 0) bStart = false;
			
			//register error callback
			if(bStart)
			{
				errFrustrum = new ERROR.frustrum_t();
				errFrustrum.handler_fn = new ERROR.handler_f_t(this.PKErrorHandler);
				err = ERROR.register_callbacks(errFrustrum);
			}
			if(err != 0) bStart = false;
			
			//register memory functions
			if(bStart)
			{
				memoryFrustrum = new MEMORY.frustrum_t();
				memoryFrustrum.alloc_fn = new MEMORY.alloc_f_t(frust.GetPKInterfaceMemory);
				memoryFrustrum.free_fn = new MEMORY.free_f_t(frust.ReturnPKInterfaceMemory);
				err = MEMORY.register_callbacks(memoryFrustrum);
				
			}
			if(err != 0) 
				bStart = false;
			
			//start the session
			if(bStart)
			{
				// Options are built with the kernel defaults and passed by address, so this method
				// must be unsafe.
				SESSION.start_o_t frustrum_options = new SESSION.start_o_t(true);
				err = SESSION.start(&frustrum_options);
			}
			if(err != 0) bStart = false;
			else 
			{
				// The partition is read only after a successful start; if this call fails, Start
				// returns false even though the session is running.
				PARTITION_t pInitPartition;
				err = SESSION.ask_curr_partition(&pInitPartition);
				if(err == 0)
					m_pInitPartition = pInitPartition;
			} 
			if (err != 0) 
				bStart = false;
			else
			{
				BulletinBoard.Initialize();
				GC.ReRegisterForFinalize(this);
			}
						  
			return bStart;
		}

		/// <summary>
		/// Reset the current parasolid session by switching the current
		/// partition to the partition that was set when session was started
		/// </summary>
		public void ResetSessionPartition()
		{
			// Throws a bare exception when the kernel refuses the switch, for example after Stop.
			if (PARTITION.set_current(m_pInitPartition) != 0)
				throw new System.Exception();
		}

		/// <summary>
		/// Stops the session
		/// </summary>
		/// <returns></returns>
		public bool Stop()
		{
			bool bStop = true;
			// BulletinBoard is cleared even when the kernel reports an error on stop.
			ERROR.code_t nErr = SESSION.stop();
			GC.SuppressFinalize(this);

			BulletinBoard.BBClassVariable = null;
			
			if (nErr != 0)
			{
				bStop = false;
			}
			return bStop;
		}

		/// <summary>
		/// Sequentially calls Stop and Startsession
		/// </summary>
		public void Restart()
		{
			try {
				Stop();
				// A session that does not start is a failed restart, as a thrown exception is.
				if (!Start())
					throw new System.Exception("Could not restart Session");
			}
			catch {
				// Any exception from Stop or Start is replaced here, so the original message is
				// lost.
				throw new System.Exception("Could not restart Session");
			}
		}
		
		#endregion
		
		#region Check Model
		/// <summary>
		/// Checks all parts
		/// </summary>
		/// <returns></returns>
		public unsafe check_fault_t[][] CheckBodies()
		{
			BODY_t[] bodies = GetBodies();
			return CheckBodies(bodies);
		}
		
		/// <summary>
		/// Checks specified parts
		/// </summary>
		/// <param name="bodies">bodies to be checked</param>
		/// <returns></returns>
		public unsafe check_fault_t[][] CheckBodies(BODY_t[] bodies)
		{
			// The result has one fault array per input body, in the same order; a body without
			// faults gives an empty array.
			check_fault_t[][] faults = new check_fault_t[bodies.Length][];
			for(int b=0; b<bodies.Length; b++)
			{
				faults[b] = CheckBody(bodies[b]);
			}
			return faults;
		}
		
		/// <summary>
		/// Checks a body
		/// </summary>
		/// <param name="body">body to be checked</param>
		/// <returns></returns>
		public unsafe check_fault_t[] CheckBody(BODY_t body)
		{
			check_fault_t *faults = null;
			int n = 0;
			
			BODY.check_o_t opt = new BODY.check_o_t(true);
			// The kernel allocates the fault array; it is copied into managed memory before being
			// freed.
			BODY.check(body, &opt, &n, &(faults));
			
			check_fault_t[] retFaults = new check_fault_t[n];
			for (int i = 0; i < n; i++)
			{
				retFaults[i] = faults[i];
			}
			
			// The kernel array is freed only when it holds entries.
			if (n != 0)
				MEMORY.free(faults);
			
			return retFaults;
		}


		/// <summary>
		/// Returns an array of all parts in the Parasolid session, including assembly parts
		/// </summary>
		/// <returns>Array of parts in Parasolid session</returns>
		public unsafe PART_t[] GetParts()
		{
			PART_t[] parts;

			int nNumParts;
			PART_t *ptParts;

			// Lists top-level parts only; assembly members are reached through GetBodies.
			SESSION.ask_parts(&nNumParts, &ptParts);

			parts = new PART_t[nNumParts];
			for (int idx = 0; idx < nNumParts; idx++)
			{
				parts[idx] = ptParts[idx];
			}

			if(nNumParts != 0)
				MEMORY.free(ptParts);

			return parts;
		}

		/// <summary>
		/// Returns an array of all bodies in the Parasolid session
		/// </summary>
		/// <returns>Array of bodies in Parasolid session</returns>
		public unsafe BODY_t[] GetBodies()
		{
			ArrayList bodiesList = new ArrayList();
			PART_t[] parts = GetParts();

			for (int idx = 0; idx < parts.Length; idx++)
			{
				CLASS_t partClass = 0;
				// Parts of any class other than body or assembly are skipped.
				ENTITY.ask_class(parts[idx], &partClass);
				if (partClass == CLASS_t.body)
				{
					bodiesList.Add(parts[idx]);
				}
				else if (partClass == CLASS_t.assembly)
				{
					ASSEMBLY_t assembly = new ASSEMBLY_t();
					// Assemblies are flattened to one level so their parts can be listed directly; a
					// levelled assembly made for this is deleted once listed.
					ASSEMBLY.make_level_assembly(parts[idx], &assembly);
					int nNumParts = 0;
					PART_t *assemblyParts;
					ASSEMBLY.ask_parts(assembly, &nNumParts, &assemblyParts);
					for (int retIdx = 0; retIdx < nNumParts; retIdx ++)
					{
						// Assembly members are added without a class check, so the result can hold
						// non-body parts.
						bodiesList.Add(assemblyParts[retIdx]);
					}
					if(nNumParts != 0)
						MEMORY.free(assemblyParts);
					ENTITY_t levelled = assembly;
					ENTITY.delete(1, &levelled);
				}
			}

			BODY_t[] bodies = new BODY_t[bodiesList.Count];
			for (int idx = 0; idx < bodiesList.Count; idx++)
			{
				PART_t part = (PART_t)bodiesList[idx];
				// PART_t converts straight to BODY_t here; no conversion checks the class.
				bodies[idx] = part;
			}
			return bodies;
		}

		#endregion
	}
}
