/*
 * Holds the answers to an Epworth Sleepiness Scale as a list of question records on top of the
 * shared interaction fields, carried through .NET ISerializable. After the base constructor reads
 * its part, outer majors 1 to 3 read the question list directly. Outer major 4 first checks an
 * ESS-level version pair, which GetObjectData writes, before reading the same list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace EncorePro.DAL.Interface.DataContainers.Interaction
{
    /// <summary>
    /// Epworth Sleepiness scale data container
    /// </summary>
    [Serializable]
    public class ESSDT : InteractionBaseDT, ISerializable
    {
        #region Constants
        /// <summary>
        /// Stored under essSchemaVersionMajor, and V4DeSerialize reads only ESS major 1.
        /// </summary>
        private const int ESS_SCHEMA_VERSION_MAJOR = 1;
        private const int ESS_SCHEMA_VERSION_MINOR = 0;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public ESSDT()
            : base()
        {
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// Collection of ESS questions
        /// </summary>
        public List<ESSQuestionDT> Questions
        { get; set; }
 
        #endregion

        #region Serialization constructor

        /// <seealso cref="ISerializable.GetObjectData(SerializationInfo, StreamingContext)"/>
        protected ESSDT(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
            int schemaVersionMinor = info.GetInt32("schemaVersionMinor");
           
            // Majors 1, 2 and 3 share one layout that has no ESS-level version keys, so they skip
            // the check that V4DeSerialize makes.
            switch (schemaVersionMajor)
            {
                case 1:
                case 2:
                case 3:
                    V1DeSerialize(info);
                    break;
                case 4:
                    V4DeSerialize(info);
                    break;
                default:
                    throw new Exception("Invalid Schema Version, " +
                                        schemaVersionMajor + "." +
                                        schemaVersionMinor);
            }
        }

        /// <seealso cref="ISerializable.GetObjectData(SerializationInfo, StreamingContext)"/>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The ESS keys follow the base keys and must not repeat any base key name, because
            // AddValue throws on duplicates.
            base.GetObjectData(info, context);

            info.AddValue("essSchemaVersionMajor", ESS_SCHEMA_VERSION_MAJOR);
            info.AddValue("essSchemaVersionMinor", ESS_SCHEMA_VERSION_MINOR);

            info.AddValue("questions", Questions, typeof(List<ESSQuestionDT>));
            
        }
        #endregion

        #region private methods
        private void V1DeSerialize(SerializationInfo info)
        {
            // A list stored as null comes back as null. Otherwise the stored object must be a List
            // of ESSQuestionDT for the cast to succeed.
            Questions = (List<ESSQuestionDT>)info.GetValue("questions", typeof(List<ESSQuestionDT>));
        }

        /// <summary>
        /// Helper method to de serialize the data container.
        /// </summary>
        /// <param name="info"></param>
        private void V4DeSerialize(SerializationInfo info)
        {
            int essSchemaVersionMajor = info.GetInt32("essSchemaVersionMajor");
            int essSchemaVersionMinor = info.GetInt32("essSchemaVersionMinor");

            // Any ESS major other than 1 stops deserialization. The minor value is only quoted in
            // the error message.
            switch (essSchemaVersionMajor)
            {
                case 1:
                    V1DeSerialize(info);
                    break;
                default:
                    throw new Exception("Invalid ESS Version Major Encountered. Version Major is : " + essSchemaVersionMajor +
                                        ". Version Minor is : " + essSchemaVersionMinor);

            }
        }
        #endregion
    }
}
