/*
 * Maps a pet to its lineage: two father ids and four ancestor ids. Each id has a property that
 * fetches the Pet row from DataCache on first read and keeps it. The six properties are
 * independent: reading father1 fetches nothing for the others, and the ids are never compared with
 * one another. As with the other lazy getters, a cache holding null triggers a fresh lookup, and a
 * setter can inject or clear a row.
 */
using com.obrevel.xy.modules.pet.data;

namespace com.obrevel.xy.modules.pet.data
{
    public class PetGenealogy
	{
		public int id;
		public int father1Id; // 父1ID
		public int father2Id; // 父2ID
		public int ancestry1Id; // 祖1ID
		public int ancestry2Id; // 祖2ID
		public int ancestry3Id; // 祖3ID
		public int ancestry4Id; // 祖4ID

		/// <summary>
		/// One cache per id; a property that is never read keeps its cache null.
		/// </summary>
		private Pet _father1;
		private Pet _father2;
		private Pet _ancestry1;
		private Pet _ancestry2;
		private Pet _ancestry3;
		private Pet _ancestry4;

		public PetGenealogy ()
		{
		}

		public Pet father1
		{
			get
			{
                // A father1Id with no matching row leaves _father1 null, so the lookup repeats on
                // each read until a row appears or one is assigned.
                if (_father1 != null)
                {
                    return _father1;
                }

                _father1 = DataCache.getDtoByCls<Pet>(father1Id);
                return _father1;
			}
			set
			{
				_father1 = value;
			}
		}

		public Pet father2
		{
			get
			{
                if (_father2 != null)
                {
                    return _father2;
                }

                _father2 = DataCache.getDtoByCls<Pet>(father2Id);
                return _father2;
			}
			set
			{
				_father2 = value;
			}
		}

		public Pet ancestry1
		{
			get
			{
                if (_ancestry1 != null)
                {
                    return _ancestry1;
                }

                _ancestry1 = DataCache.getDtoByCls<Pet>(ancestry1Id);
                return _ancestry1;
			}
			set
			{
				_ancestry1 = value;
			}
		}
		public Pet ancestry2
		{
			get
			{
                if (_ancestry2 != null)
                {
                    return _ancestry2;
                }

                _ancestry2 = DataCache.getDtoByCls<Pet>(ancestry2Id);
                return _ancestry2;
			}
			set
			{
				_ancestry2 = value;
			}
		}

		public Pet ancestry3
		{
			get
			{
				if (this._ancestry3 != null)
				{
					return this._ancestry3;
				}

				this._ancestry3 = DataCache.getDtoByCls<Pet>(this.ancestry3Id);
				return this._ancestry3;
			}
			set
			{
				this._ancestry3 = value;
			}
		}

		public Pet ancestry4
		{
			get
			{
				if (this._ancestry4 != null)
				{
					return this._ancestry4;
				}

				this._ancestry4 = DataCache.getDtoByCls<Pet>(this.ancestry4Id);
				return this._ancestry4;
			}
			set
			{
				this._ancestry4 = value;
			}
		}
	}
}
