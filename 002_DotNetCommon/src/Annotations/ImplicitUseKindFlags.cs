using System;
// ReSharper disable InconsistentNaming

namespace DotNetCommon.Annotations
{
    /// <summary>
    /// This enumeration is used in the <see cref="ImplicitUseAttribute"/>.
    /// It provides possibility to customize interpretation of target member 
    /// usage and interpretation of target type inheritor usage.
    /// </summary>
    /// <remarks>
    /// This enumeration has <see cref="FlagsAttribute"/> applied.
    /// </remarks>
    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Default combines Access, Assign and InstantiatedWithFixedConstructorSignature, giving 1
        /// | 2 | 4 = 7. InstantiatedNoFixedConstructorSignature (8) is left out.
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

        /// <summary>
        /// Target entity should be marked by <see cref="ImplicitUseKindFlags.Access" /> member 
        /// if its usage is not visible for source code (e.g. target entity is accessed 
        /// via Reflection).
        /// </summary>
        Access = 1, 

        /// <summary>
        /// Target entity (method) should be marked by
        /// <see cref="ImplicitUseKindFlags.Assign" /> member if target entity is method 
        /// that assigns new value to C# 4.0 dynamic type instance
        /// (e.g. return value of method or parameter of method with <see cref="System.Dynamic.DynamicObject" /> type).
        /// </summary>
        Assign = 2, 
        
        /// <summary>
        /// Target type's constructor should be marked by 
        /// <see cref="ImplicitUseKindFlags.InstantiatedWithFixedConstructorSignature" />
        /// member if this type is a superclass and it is instantiated 
        /// along the inheritance chain. When this flag specified, inheritance
        /// mark is not required.
        /// </summary>
        InstantiatedWithFixedConstructorSignature = 4,

        /// <summary>
        /// Marked type inheritor should be marked by 
        /// <see cref="ImplicitUseKindFlags.InstantiatedNoFixedConstructorSignature" /> member
        /// if this type is a superclass and it is instantiated in code
        /// and constructor of the given type is marked by
        /// <see cref="UsedImplicitlyAttribute"/>.
        /// </summary>
        InstantiatedNoFixedConstructorSignature = 8,
    }

    /// <summary>
    /// This enumeration is used in the <see cref="ImplicitUseAttribute"/>.
    /// It provides possibility to customize case-sensitive comparison of target type member 
    /// usage and target type inheritor.
    /// </summary>
    /// <remarks>
    /// This enumeration has <see cref="FlagsAttribute"/> applied.
    /// </remarks>
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// Default is Itself (1). WithMembers is 1 | 2 = 3, which also covers the members of the
        /// target.
        /// </summary>
        Default = Itself,

        /// <summary>
        /// Member can refer to member this attribute marked.
        /// </summary>
        Itself = 1,

        /// <summary>
        /// Target type inheritor can point to any its children (like for a base abstract class).
        /// </summary>
        Members = 2,

        /// <summary>
        /// Equals to the combination of all assign flags.
        /// </summary>
        WithMembers = Itself | Members
    }
}
