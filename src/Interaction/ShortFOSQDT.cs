/*
 * Holds answers to the short questionnaire as a list of ShortFOSQQuestionDT items on an
 * interaction record, serialized through ISerializable. Writing adds the base entries, its own
 * version pair 1.0 under sFosq-prefixed tags and the list. Reading runs the base constructor, then
 * loads the list directly for outer majors 1 to 3, or for major 4 after checking that the
 * short-form major is 1. No equality is defined for the container itself.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace EncorePro.DAL.Interface.DataContainers.Interaction
{
    /// <summary>
    /// Data container (Data Transfer Object) for Short form FOSQ Questionnnaire data
    /// </summary>
    [Serializable()]
    public class ShortFOSQDT: InteractionBaseDT, ISerializable
    {
        #region Fields
        /// <summary>
        /// The container's own version, checked only on the major-4 read path.
        /// </summary>
        private const int SFOSQ_SCHEMA_VERSION_MAJOR = 1;
        private const int SFOSQ_SCHEMA_VERSION_MINOR = 0;
        private const string SCHEMA_VERSION_MAJOR_TAG = "schemaVersionMajor";
        private const string SCHEMA_VERSION_MINOR_TAG = "schemaVersionMinor";
        private const string SFOSQ_SCHEMA_VERSION_MAJOR_TAG = "sFosqSchemaVersionMajor";
        private const string SFOSQ_SCHEMA_VERSION_MINOR_TAG = "sFosqSchemaVersionMinor";
        /// <summary>
        /// The same key name as in the FOSQ container. Each object gets its own SerializationInfo,
        /// so the two do not clash.
        /// </summary>
        private const string SFOSQ_QUESTIONS_TAG = "questions";
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public ShortFOSQDT()
        {}

        /// <summary>
        /// Collection of questions and corresponding answers for the short FOSQ questionnaire
        /// </summary>
        public IList<ShortFOSQQuestionDT> Questions
        {
            get;
            set;
        }

        #region ISeriazable Members
        /// <summary>
        /// This constructor will allow us to deserialize the base members of the DataContainer
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected ShortFOSQDT(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // An unknown outer major throws; for example, 6 with minor 1 gives "Invalid
            // Interaction Base Schema Version, 6.1".
            int versionIdMajor = info.GetInt32(SCHEMA_VERSION_MAJOR_TAG);
            int versionIdMinor = info.GetInt32(SCHEMA_VERSION_MINOR_TAG);
            switch (versionIdMajor)
            {
                case 1:
                case 2:
                case 3:
                     LoadVersion1Data(info);
                    break;
                    case 4:
                        LoadVersion4Data(info);
                        break;
                default:
                    throw new Exception("Invalid Interaction Base Schema Version, " + versionIdMajor.ToString() + "." + versionIdMinor.ToString());
            }

        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base entries go in first, and AddValue throws if a tag below repeats one of the
            // base's names.
            base.GetObjectData(info, context);
            info.AddValue(SFOSQ_SCHEMA_VERSION_MAJOR_TAG, SFOSQ_SCHEMA_VERSION_MAJOR);
            info.AddValue(SFOSQ_SCHEMA_VERSION_MINOR_TAG, SFOSQ_SCHEMA_VERSION_MINOR);
            // Declared as List<ShortFOSQQuestionDT> to match the cast in LoadVersion1Data, so
            // Questions should hold that type or null.
            info.AddValue(SFOSQ_QUESTIONS_TAG, this.Questions, typeof(System.Collections.Generic.List<ShortFOSQQuestionDT>));

        }
        #endregion

        private void LoadVersion1Data(SerializationInfo info)
        {
            // A stored null yields null. Any other stored type makes the cast throw
            // InvalidCastException.
            this.Questions = (List<ShortFOSQQuestionDT>)info.GetValue(SFOSQ_QUESTIONS_TAG, typeof(System.Collections.Generic.List<ShortFOSQQuestionDT>));
 
        }

        private void LoadVersion4Data(SerializationInfo info)
        {
            // Only short-form major 1 loads, and the minor appears only in the error text.
            int versionIdMajor = info.GetInt32(SFOSQ_SCHEMA_VERSION_MAJOR_TAG);
            int versionIdMinor = info.GetInt32(SFOSQ_SCHEMA_VERSION_MINOR_TAG);
            switch(versionIdMajor)
            {
                case 1:
                    LoadVersion1Data(info);
                    break;
                default:
                    throw new Exception("Invalid Short Fosq version Major encountered. Version Major is : " + versionIdMajor + " Version Minor is : " + versionIdMinor);
            }

        }
    }
   
}
