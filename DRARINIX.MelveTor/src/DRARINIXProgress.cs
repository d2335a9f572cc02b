using DRARINIX.LorlaLio;

namespace DRARINIX.MelveTor
{
   /// <summary>
   /// Public wrapper over DRARINIXProgressDialog; each method only forwards to the base
   /// implementation with arguments unchanged.
   /// </summary>
   public class DRARINIXProgress : DRARINIXProgressDialog
    {
       /// <summary>
       /// current_entity and total_entity pass through unchecked, so callers must keep them
       /// consistent.
       /// </summary>
       public void CustomizeStatusMessage(string status_message, int current_entity, int total_entity)
       {
           base.CustomizeStatusMessage(status_message, current_entity, total_entity);
       }

       public void CustomizeVerboseMessage(string verbose_message)
       {
           base.CustomizeVerboseMessage(verbose_message);
       }

       public void ProcessCompleted()
       {
           base.ProcessCompleted();
       }
    }
}
