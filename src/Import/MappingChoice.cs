namespace EncorePro.DAL.Interface.DataContainers.Import
{
    using System;

    /// <summary>
    /// Indicates what operation a Patient Data Import DC and Patient within it are supposed to undergo: either create ot map
    /// </summary>
    [Serializable]
    public enum MappingChoice
    {
        /// <summary>
        /// Create is only used for Clinic Management Software (EDI) data imports
        /// </summary>
        Create = 1,

        /// <summary>
        /// Map is only used for Therapy Data (TxTable) data imports
        /// </summary>
        Map,

        /// <summary>
        /// Invalid is used for Adhoc Queries data imports
        /// </summary>
        Invalid
    }
}
