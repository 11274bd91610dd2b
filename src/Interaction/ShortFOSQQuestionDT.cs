using System;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace EncorePro.DAL.Interface.DataContainers.Interaction
{
    /// <summary>
    /// Data container class/DTO (Data Transfer Object) containing Short FOSQ data for a 24 question questionnaire
    /// 
    /// </summary>   
    [Serializable()]
    public class ShortFOSQQuestionDT : DataContainerBase,ISerializable, IEquatable<ShortFOSQQuestionDT>
    {
        #region Fields
        private const int SCHEMA_VERSION_MAJOR = 1;
        private const int SCHEMA_VERSION_MINOR = 0;
        private const string SCHEMA_VERSION_MAJOR_TAG = "schemaVersionMajor";
        private const string SCHEMA_VERSION_MINOR_TAG = "schemaVersionMinor";
        private const string FOSQ_QUESTIONNUMBER_TAG = "questionNumber";
        private const string FOSQ_ANSWER_TAG = "answer";
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public ShortFOSQQuestionDT()
        {}
        
        
        /// <summary>
        ///  Question number should be in the range (Q1 through Q24).
        /// </summary>
        public int QuestionNumber
        {
            set;
            get;
        }

        /// <summary>
        /// Answer value can be 1,2, 3 or 4.
        /// </summary>
        public int Answer
        {
            set;
            get;
        }

        #region ISerializeable Members

        /// <summary>
        /// This constructor will allow us to deserialize the base members of the DataContainer
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected ShortFOSQQuestionDT(SerializationInfo info, StreamingContext context)
        {
            // Major 1 is the only layout; the minor is read just for the error message.
            int versionIdMajor = info.GetInt32(SCHEMA_VERSION_MAJOR_TAG);
            int versionIdMinor = info.GetInt32(SCHEMA_VERSION_MINOR_TAG);
            switch (versionIdMajor)
            {
                case 1:
                    QuestionNumber = info.GetInt32(FOSQ_QUESTIONNUMBER_TAG);
                    Answer = info.GetInt32(FOSQ_ANSWER_TAG);
                    break;

                default:
                    throw new Exception("Invalid Schema Version, " + versionIdMajor.ToString() + "." + versionIdMinor.ToString());

            }
        }


        /// <summary>
        /// Fills in the Info object with serailization data
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(SCHEMA_VERSION_MAJOR_TAG, SCHEMA_VERSION_MAJOR);
            info.AddValue(SCHEMA_VERSION_MINOR_TAG, SCHEMA_VERSION_MINOR);
            info.AddValue(FOSQ_QUESTIONNUMBER_TAG, QuestionNumber);
            info.AddValue(FOSQ_ANSWER_TAG, Answer);
        }
        #endregion

        #region IEquatable<ShortFOSQQuestionDT> Members

        /// <summary>
        /// Two questions match when both the number and the answer are equal.
        /// </summary>
        public bool Equals(ShortFOSQQuestionDT other)
        {
            bool isSame = false;
            if(this.QuestionNumber == other.QuestionNumber && this.Answer == other.Answer)
            {
                isSame = true;
            }
            return isSame;
        }

        #endregion
    }
}
