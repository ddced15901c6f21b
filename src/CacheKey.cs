/*
 * Identifies a cached value by a name and an owning entity, with value equality. The operator,
 * both Equals overloads and Equals2 all route to KeyEquals, so they agree with each other and with
 * GetHashCode.
 */
#nullable enable
using System;
using System.Runtime.CompilerServices;

public readonly struct CacheKey : IEquatable<CacheKey>, IKeyComparable<CacheKey>
{
	public readonly string Name;

	public readonly EntityValue Owner;

	private CacheKey(string name, EntityValue entity)
	{
		Name = name;
		Owner = entity;
	}

	public static CacheKey Of(string name, EntityValue entity)
	{
		return new CacheKey(name, entity);
	}

	[SpecialName]
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool op_Equality(in CacheKey left, in CacheKey right)
	{
		return left.KeyEquals(right);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public bool Equals(CacheKey other)
	{
		return KeyEquals(other);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public bool Equals2(in CacheKey other)
	{
		return KeyEquals(other);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public override bool Equals(object? obj)
	{
		return obj is CacheKey other && KeyEquals(other);
	}

	/// <summary>
	/// Combines the same two fields that KeyEquals compares, so equal keys hash alike.
	/// </summary>
	public override int GetHashCode()
	{
		return HashCode.Combine(Name, Owner);
	}

	public override string ToString()
	{
		return Name + "@" + Owner;
	}

	/// <summary>
	/// Names must match ordinally, so "a" and "A" differ. Owners go through static object.Equals,
	/// which counts two null owners as equal.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	private bool KeyEquals(in CacheKey other)
	{
		return string.Equals(Name, other.Name, StringComparison.Ordinal) && Equals(Owner, other.Owner);
	}
}
