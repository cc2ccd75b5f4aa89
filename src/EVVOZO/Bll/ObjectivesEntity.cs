/*
 * Thin business-layer subclass; both constructors defer to the Objectives base.
 */
namespace EVVOZO.Bll{
public class ObjectivesEntity : EVVOZO.Dal.Objectives {
	public ObjectivesEntity(int objectiveID) : base(objectiveID) {}
	public ObjectivesEntity() {}
}
}
