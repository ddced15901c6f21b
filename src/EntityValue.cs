#nullable enable
using System;

/// <summary>
/// An entity identified by its Id; two values with the same Id are equal.
/// </summary>
public sealed class EntityValue
{
	public readonly Guid Id;

	public EntityValue(Guid id)
	{
		Id = id;
	}

	public override bool Equals(object? obj) => obj is EntityValue other && Id == other.Id;

	public override int GetHashCode() => Id.GetHashCode();

	public override string ToString() => Id.ToString();
}
