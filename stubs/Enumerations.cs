// Stand-in for an absent outside library: the enumerations that src/ imports. The containers
// store every enum as its number and no line names a member, so these enums have no members.
namespace Encore.DataContainers
{
  public enum GenderType { }

  public enum MaritalStatusType { }

  public enum TimeZone { }

  public enum PreferredContactMethods { }

  public enum OfficeTypes { }

  public enum EquipmentType { }

  public enum NoteType { }

  public enum PrescriptionTypes { }

  public enum UnitModes { }

  public enum DALCalcTypes { }

  public enum DALHistogramCounterTypes { }

  public enum DalTransportTypes { }

  public enum ValueFormatTypes { }
}

namespace Zentevik.Obtedex.TherapyDataContainers
{
  public enum InteractionTypes { }

  public enum DeviceSettingType { }
}

namespace Encore.EDI.DataContainers.Types.People
{
  public enum EncoreRoleType { }
}
