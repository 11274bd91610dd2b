namespace EncorePro.DAL.Interface.DataContainers.Import
{
    using System;

    /// <summary>
    /// Members start at 1 and later ones take implicit values, so each value depends on its
    /// position; default(ImportResults) is 0, which names no member. Insert new members only at the
    /// end, since serialized values would otherwise shift. The combined error members are separate
    /// values, not flags, so they cannot be combined with bitwise operators.
    /// </summary>
    [Serializable]
    public enum ImportResults
    {
        /// <summary>
        /// Signifies that the Import has failed
        /// </summary>
        FailToImport = 1, 

        /// <summary>
        /// Import is successful, but there are errors in the Interactions
        /// </summary>
        InteractionsWithErrors, 

        /// <summary>
        /// Import is successful
        /// </summary>
        Successfull, 

        /// <summary>
        /// Import cannot be done
        /// </summary>
        FatalError,

        /// <summary>
        /// Import is successful, but undeterminable errors in reminders
        /// </summary>
        RemindersWithErrors,

        /// <summary>
        /// Import is successful, but undeterminable errors in notes
        /// </summary>
        NotesWithErrors,

        /// <summary>
        /// Import is successful, but undeterminable errors in reminders and notes
        /// </summary>
        RemindersAndNotesWithErrors,

        /// <summary>
        /// Import is successful, but undeterminable errors in reminders and interactions
        /// </summary>
        RemindersAndInteractionWithErrors,

        /// <summary>
        /// Import is successful, but undeterminable errors in notes and interactions
        /// </summary>
        NotesAndInteractionsWithErros,

        /// <summary>
        /// Import is successful, but undeterminable errors in reminders, notes and interactions
        /// </summary>
        RemindersAndNotesAndInteractionsWithErros
    }

}
