namespace raksha
{
	/// <summary> Marks a base item whose subclasses are told apart by the field key they are written under; such a base has a static ReadAndCreate. </summary>
	public interface DerivedRakshaItem
	{
	}
}
