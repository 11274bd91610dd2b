namespace EncorePro.DAL.Interface.DataContainers.Import
{
    using System;

    /// <summary>
    /// Indicates the type of Match based on which Encore found the match
    /// </summary>
    [Serializable]
    public enum MatchType
    {
        /// <summary>
        /// Indicates that there was a guid found in the Patient Demographics
        /// </summary>
        Guid = 1,

        /// <summary>
        /// Indicates that the match occurred based on another identifier
        /// </summary>
        Other, 

        /// <summary>
        /// Indicates that there was no match found
        /// </summary>
        None,

        /// <summary>
        /// Indicates that the datacontainer has some invalid values
        /// </summary>
        Invalid
    }
}
