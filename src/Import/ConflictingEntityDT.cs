/*
 * Pairs a MatchType category with a list of DataContainerBase-derived entities that share it. The
 * category starts as MatchType.Invalid and the list starts empty, but either can be replaced.
 */
using System.Collections.Generic;

namespace EncorePro.DAL.Interface.DataContainers.Import{
	public class ConflictingEntityDT<T> where T : DataContainerBase
	{
		private IList<T> _conflictingEntities;
		private MatchType _matchCategory = MatchType.Invalid;

		public ConflictingEntityDT()
		{
			_conflictingEntities = new List<T>();
			
		}

		
		public MatchType MatchCategory
		{
			get{return _matchCategory;}
			set{_matchCategory = value;}
		}

		public IList<T> ConflictingEntities
		{
			get{return _conflictingEntities;}
			set{_conflictingEntities = value;}
		}

	}

}
