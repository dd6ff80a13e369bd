using UnityEngine;

public struct PetLineupElement {

	public const int Status_Normal = 0;	// pet can be put normal
	public const int Status_Empty = -1; // select to rest/ reset pet
	public const int Status_CanNotBePlaced = -2;

	/// <summary>The same slot states under the names the battle lineup screen uses.</summary>
	public static class Status {
		public const int Normal = Status_Normal;
		public const int Empty = Status_Empty;
		public const int UnAvaliable = Status_CanNotBePlaced;
	}

	public int position, status, volume ;

	public string petId ;

	/// <summary>
	/// A new element starts as an empty slot with no pet and zero volume.
	/// </summary>
	public PetLineupElement(int position_) {
		position = position_;
		status = Status_Empty;
		volume = 0;
		petId = null;
	}
}
