using System;

namespace Welnevel.Ted.Common.Properties
{
  /// <summary>
  /// Specifies how a symbol is used implicitly
  /// </summary>
  [Flags]
  public enum ImplicitUseKindFlags
  {
    /// <summary>
    /// Default combines Access, Assign and InstantiatedWithFixedConstructorSignature, which is
    /// 1|2|4 = 7. The members are powers of two so that they can be combined as flags.
    /// </summary>
    Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
    /// <summary>The symbol is accessed implicitly</summary>
    Access = 1,
    /// <summary>The symbol is assigned implicitly</summary>
    Assign = 2,
    /// <summary>
    /// The type is instantiated implicitly with a fixed constructor signature
    /// </summary>
    InstantiatedWithFixedConstructorSignature = 4,
    /// <summary>
    /// The type is instantiated implicitly without a fixed constructor signature
    /// </summary>
    InstantiatedNoFixedConstructorSignature = 8,
  }

  /// <summary>
  /// Specify what is considered to be used implicitly
  /// </summary>
  [Flags]
  public enum ImplicitUseTargetFlags
  {
    /// <summary>
    /// Default is Itself, which is 1. WithMembers is Itself|Members, which is 3.
    /// </summary>
    Default = Itself,
    /// <summary>The marked entity itself is considered used</summary>
    Itself = 1,
    /// <summary>The members of the marked entity are considered used</summary>
    Members = 2,
    /// <summary>The marked entity and all its members are considered used</summary>
    WithMembers = Itself | Members
  }
}
