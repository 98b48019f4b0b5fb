namespace Ted.Model.Enums
{
    /// <summary>
    /// Access roles of a user, from the most access to the least; AppUserDTO.HasAccessRole relies
    /// on this order.
    /// </summary>
    public enum TedAccessRoleEnum
    {
        Admin,
        Supervizor,
        Manager,
        Operator
    }
}
