/*
 * Defines personnel-group callbacks: one reports a deleted group's Guid, the other a new decimal
 * value.
 */
namespace ValvoTo.UserControls.PersonnelAndDiscount
{
    public delegate void DeletePersonnelGroupEventHandler(object sender, System.Guid groupID);

    public delegate void PersonnelGroupNUDChangedValueEventHandler(object sender, System.Guid groupID, decimal value);
}
