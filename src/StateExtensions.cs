/// <summary>
/// Counts null as unset, along with an empty Guid id or an account with no names.
/// </summary>
public static class StateExtensions
{
	public static bool IsUnset(this EntityValue entity)
	{
		return entity == null || entity.Id == System.Guid.Empty;
	}

	public static bool IsUnset(this Account account)
	{
		return account == null || account.Names.Length == 0;
	}
}
