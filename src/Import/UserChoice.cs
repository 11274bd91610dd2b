/*
 * Holds a user's MappingChoice and a Guid. A new instance starts at MappingChoice.Invalid with a
 * freshly generated random Guid, and callers can overwrite both.
 */
using System;

namespace EncorePro.DAL.Interface.DataContainers.Import{
	
	public class UserChoice
	{
		private Guid _mappingGuid;
		private MappingChoice _userChoice;

		public UserChoice()
		{
			_userChoice = MappingChoice.Invalid;
			_mappingGuid = System.Guid.NewGuid();

		}

		
		public MappingChoice Choice
		{
			get{return _userChoice;}
			set{_userChoice = value;}
		}

		public Guid MappedEntityGuid
		{
			get{return _mappingGuid;}
			set{_mappingGuid = value;}
		}

	}

}
