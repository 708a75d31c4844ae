/*
 * Loads an assembly together with its debug symbols from raw bytes, either read from a DLL path
 * and a PDB path or supplied directly by the caller.
 */
using System;
using System.IO;
using System.Reflection;

namespace Common
{
    class DllHelper
    {
        public static Assembly GetAssembly(string kDllPath, string kPDBPath)
        {
            try
            {
                // Both files are read in full before loading; a missing file or a bad image is
                // rethrown with the original exception kept as the inner exception.
                byte[] assBytes = File.ReadAllBytes(kDllPath);
                byte[] pdbBytes = File.ReadAllBytes(kPDBPath);
                Assembly assembly = Assembly.Load(assBytes, pdbBytes);
                return assembly;
            }
            catch (Exception e)
            {
                throw new Exception("load server config fail", e);
            }
        }

        public static Assembly GetAssembly(byte[] kDllBytes, byte[] kPdbBytes)
        {
            // Empty input is logged and returns null instead of throwing, so callers of this
            // overload must check the result for null.
            if (kDllBytes.Length == 0)
            {
                LoggerLib.Error("Logic Error!");
                return null;
            }
            if (kPdbBytes.Length == 0)
            {
                LoggerLib.Error("Logic Error!");
                return null;
            }
            try
            {
                Assembly assembly = Assembly.Load(kDllBytes, kPdbBytes);
                return assembly;
            }
            catch (Exception e)
            {
                throw new Exception("load server config fail", e);
            }
        }

        public static Type[] GetMonoTypes()
        {
            return null;
        }
    }
}
