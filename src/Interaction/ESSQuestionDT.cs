/*
 * Holds one Epworth Sleepiness Scale question number and its answer. Both values round-trip
 * through .NET ISerializable under a schema version pair, which the serialization constructor
 * checks before reading anything else.
 */
using System;
using System.Runtime.Serialization;

namespace EncorePro.DAL.Interface.DataContainers.Interaction
{
    /// <summary>
    /// Represents a single ESS question and its response
    /// </summary>
    [Serializable]
    public class ESSQuestionDT : DataContainerBase, ISerializable, IEquatable<ESSQuestionDT>
    {
        #region Constants
        /// <summary>
        /// The serialization constructor can read only major 1. The minor value is written to the
        /// stream but never checked.
        /// </summary>
        private const int SCHEMA_VERSION_MAJOR = 1;
        private const int SCHEMA_VERSION_MINOR = 0;

        #endregion

        #region constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public ESSQuestionDT()
        {
        }
        #endregion

        #region properties
        /// <summary>
        /// Question number
        /// </summary>
        public int QuestionNumber
        { get; set; }
        
        /// <summary>
        /// ESS response value
        /// </summary>
        public int Answer
        { get; set; }

        #endregion

        #region Serialization constructor

        /// <seealso cref="ISerializable.GetObjectData(SerializationInfo, StreamingContext)"/>
        protected ESSQuestionDT(SerializationInfo info, StreamingContext context)
        {
            int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
            int schemaVersionMinor = info.GetInt32("schemaVersionMinor");

            // Any other major throws with both numbers in the message, for example 'Invalid Schema
            // Version, 2.0'.
            switch (schemaVersionMajor)
            {
                case 1:
                    QuestionNumber = info.GetInt32("questionNumber");
                    Answer = info.GetInt32("answer");
                    break;
                default:
                    throw new Exception("Invalid Schema Version, " +
                                        schemaVersionMajor + "." +
                                        schemaVersionMinor);
            }
        }

        /// <seealso cref="ISerializable.GetObjectData(SerializationInfo, StreamingContext)"/>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The version pair is written first, but SerializationInfo reads values by name, so
            // the order of the AddValue calls has no effect on reading.
            info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
            info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);

            info.AddValue("questionNumber", QuestionNumber);
            info.AddValue("answer", Answer);
        }
        #endregion
        
        #region interface implementation
        /// <seealso cref="IEquatable{T}.Equals(T)"/>
        public bool Equals(ESSQuestionDT other)
        {
            bool retVal = false;

            // other must not be null, because its members are read directly. Two questions are
            // equal only when both the question number and the answer match.
            if (QuestionNumber == other.QuestionNumber &&
                Answer == other.Answer)
            {
                retVal = true;
            }

            return retVal;
        }

        #endregion
    }
}
