using UnityEngine;

public struct PetLineupElement {

	public const int Status_Normal = 0;	// pet can be put normal
	public const int Status_Empty = -1; // select to rest/ reset pet
	public const int Status_CanNotBePlaced = -2;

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
