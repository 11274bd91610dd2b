/*
 * Holds a questionnaire's answers as an interaction record and carries them through custom
 * ISerializable serialization. FOSQDT keeps a list of FOSQQuestionDT items, and each item pairs a
 * question number with an integer answer. On write, FOSQDT lets the base class add its entries
 * first, then adds its own version pair and the list. The formatter then calls each
 * FOSQQuestionDT's GetObjectData, which writes a version pair and two integers. On read, FOSQDT
 * picks a loading path from the major stored under schemaVersionMajor, and for major 4 only it
 * also checks the fosq-specific version pair before loading the list.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace EncorePro.DAL.Interface.DataContainers.Interaction
{  
    /// <summary>
    /// Adds one property, the question list, to the interaction base. The base constructor and
    /// base.GetObjectData run before this class's own work in both directions. No Equals is defined
    /// for the container.
    /// </summary>
    [Serializable()]
    public class FOSQDT: InteractionBaseDT, ISerializable
    {
        #region Fields
        /// <summary>
        /// Version of this class's own entries, written under the fosq-prefixed tags and separate
        /// from the version read under schemaVersionMajor.
        /// </summary>
        private const int FOSQ_SCHEMA_VERSION_MAJOR = 1;
        private const int FOSQ_SCHEMA_VERSION_MINOR = 0;
        /// <summary>
        /// The constructor reads this key, but this class never writes it. Its value chooses
        /// between the direct path (1 to 3) and the nested-version path (4).
        /// </summary>
        private const string SCHEMA_VERSION_MAJOR_TAG = "schemaVersionMajor";
        private const string SCHEMA_VERSION_MINOR_TAG = "schemaVersionMinor";
        private const string FOSQ_SCHEMA_VERSION_MAJOR_TAG = "fosqSchemaVersionMajor";
        private const string FOSQ_SCHEMA_VERSION_MINOR_TAG = "fosqSchemaVersionMinor";
        private const string FOSQ_QUESTIONS_TAG = "questions";
        #endregion

        #region Constructor
        public FOSQDT()
        {}
        #endregion

        #region Properties
        public IList<FOSQQuestionDT> Questions
        {
            get;
            set;
        }
        #endregion

        #region ISeriazable Members
        /// <summary>
        /// This constructor will allow us to deserialize the base members of the DataContainer
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected FOSQDT(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // A missing key makes GetInt32 throw SerializationException. The minor value is used
            // only to build the error message.
            int versionIdMajor = info.GetInt32(SCHEMA_VERSION_MAJOR_TAG);
            int versionIdMinor = info.GetInt32(SCHEMA_VERSION_MINOR_TAG);
            switch (versionIdMajor)
            {
                // Majors 1 to 3 load the list directly and ignore any fosq version entries; only 4
                // checks them. Any other major, for example 5 with minor 0, throws with the text
                // "Invalid Schema Version, 5.0".
                case 1:
                case 2:
                case 3:
                     LoadVersion1Data(info);
                    break;
                case 4:
                    LoadVersion4Data(info);
                    break;
                default:
                    throw new Exception("Invalid Schema Version, " + versionIdMajor.ToString() + "." + versionIdMinor.ToString());

            }


        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base entries are added first. SerializationInfo.AddValue throws on a duplicate name,
            // so the tags below must stay distinct from whatever the base adds.
            base.GetObjectData(info, context);

            info.AddValue(FOSQ_SCHEMA_VERSION_MAJOR_TAG, FOSQ_SCHEMA_VERSION_MAJOR);
            info.AddValue(FOSQ_SCHEMA_VERSION_MINOR_TAG, FOSQ_SCHEMA_VERSION_MINOR);
            // Stored with declared type List<FOSQQuestionDT> and cast back to that type on read,
            // so Questions should hold a List<FOSQQuestionDT> or null.
            info.AddValue(FOSQ_QUESTIONS_TAG, this.Questions, typeof(System.Collections.Generic.List<FOSQQuestionDT>));
        }
        #endregion

        #region ISerializeable Helpers
        private void LoadVersion1Data(SerializationInfo info)
        {
            // A stored null comes back as null. Any stored object that is not a
            // List<FOSQQuestionDT> makes the cast throw InvalidCastException.
            this.Questions = (List<FOSQQuestionDT>)info.GetValue(FOSQ_QUESTIONS_TAG, typeof(System.Collections.Generic.List<FOSQQuestionDT>));
 
        }

        private void LoadVersion4Data(SerializationInfo info)
        {
            // Used only when the outer major is 4. The fosq major must be 1, the value
            // GetObjectData writes, and anything else throws with both nested numbers in the
            // message.
            int versionIdMajor = info.GetInt32(FOSQ_SCHEMA_VERSION_MAJOR_TAG);
            int versionIdMinor = info.GetInt32(FOSQ_SCHEMA_VERSION_MINOR_TAG);
            switch(versionIdMajor)
            {
                case 1:
                    LoadVersion1Data(info);
                    break;
                default:
                    throw new Exception("Invalid FOSQ Version Major Encountered. Version Major is : " + versionIdMajor + " Version Minor is : " + versionIdMinor);
            }
        }
        #endregion
    }

    /// <summary>
    /// Data container class/DTO (Data Transfer Object) containing FOSQ data for a 30 question questionnaire
    /// 
    /// </summary>   
    [Serializable()]
    public class FOSQQuestionDT : DataContainerBase, ISerializable, IEquatable<FOSQQuestionDT>
    {
        #region Fields
        /// <summary>
        /// Version pair for a single question entry, checked on its own and independently of the
        /// parent container's versions.
        /// </summary>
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
        public FOSQQuestionDT()
        {}
        
        /// <summary>
        /// Question number (Q1 through Q30)
        /// </summary>
        public int QuestionNumber
        {
            set;
            get;
        }

        /// <summary>
        /// Answer value ( Q1 through Q7 are Integers 1 through 4, the rest are 1 or 0)
        /// </summary>
        public int Answer
        {
            set;
            get;
        }

        #region ISerializable Members
        /// <summary>
        /// This constructor will allow us to deserialize the base members of the DataContainer
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected FOSQQuestionDT(SerializationInfo info, StreamingContext context)
        {
            // Only major 1 is readable, and the minor appears only in the error text. For example,
            // 2.3 throws "Invalid Schema Version, 2.3".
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
            // Writes exactly the four keys the constructor reads, so a question round-trips with
            // its number and answer unchanged.
            info.AddValue(SCHEMA_VERSION_MAJOR_TAG, SCHEMA_VERSION_MAJOR);
            info.AddValue(SCHEMA_VERSION_MINOR_TAG, SCHEMA_VERSION_MINOR);
            info.AddValue(FOSQ_QUESTIONNUMBER_TAG, QuestionNumber);
            info.AddValue(FOSQ_ANSWER_TAG, Answer);
        }

        #endregion
       
        #region IEquatable<FOSQQuestionDT> Members

        public bool Equals(FOSQQuestionDT other)
        {
            bool isSame = false;
            // Compares only the two integers. other is dereferenced without a check, so a null
            // argument throws NullReferenceException.
            if(this.QuestionNumber == other.QuestionNumber && this.Answer == other.Answer)
            {
                isSame = true;
            }
            return isSame;
        }

        #endregion
    }
}
