using System;
using System.Reflection;
using System.Reflection.Emit;

namespace Security.Tests
{
    static class NativeFields
    {
        /// <summary>
        /// Reads a private pointer field through IL: Mono's reflection does not box pointer fields
        /// right.
        /// </summary>
        internal static IntPtr Read(object owner, string name)
        {
            FieldInfo field = owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
            DynamicMethod read = new DynamicMethod(name, typeof(IntPtr), new[] { typeof(object) }, owner.GetType(), true);
            ILGenerator il = read.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Castclass, owner.GetType());
            il.Emit(OpCodes.Ldfld, field);
            il.Emit(OpCodes.Ret);
            return (IntPtr)read.Invoke(null, new[] { owner });
        }
    }
}
