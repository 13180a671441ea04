/*
 * Returns one of several stored or derived strings for a key, picking the source at random on each
 * call from a generator seeded with the current millisecond, so repeated calls can differ.
 * Random.Next(4) gives 0 to 3: 0 reads a registry value, 1 maps a numeric key to a constant, 3
 * slices the key, and 2 falls through to a file in the assembly's directory. The ref flag is set
 * true only in the numeric branch.
 */
using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;

internal class RegistrationChecker
{
    public string ReadStoredKey(string key, ref bool flag)
    {
        DateTime now = DateTime.Now;
        Random random = new Random(now.Millisecond);
        int mode = random.Next(4);

        if (mode == 0)
        {
            string keyPath = Module1.gm<string>(637215000u);
            // The subkey under the current user's hive is created if it is missing, so the read
            // gives null rather than failing when nothing is stored.
            RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(keyPath, false);
            if (registryKey == null)
            {
                registryKey = Registry.CurrentUser.CreateSubKey(keyPath);
            }
            string value = (string)registryKey.GetValue(Logger.Registry2.BuildValueName(Module1.gm<string>(866250412u), Module1.gm<string>(2651764339u)));
            registryKey.Close();
            flag = false;
            return value;
        }

        if (mode == 1)
        {
            flag = true;
            // int.Parse throws on a non-numeric key, and numbers outside 0 to 3 give null.
            switch (int.Parse(key))
            {
                case 0:
                    return Module1.gj<string>(732429884u);
                case 1:
                    return Module1.gl<string>(4135984297u);
                case 2:
                    return Module1.gk<string>(1127286377u);
                case 3:
                    return Module1.gl<string>(1953530979u);
                default:
                    return null;
            }
        }

        if (mode == 3)
        {
            flag = false;
            // For example, a 12-character key gives the 7 characters from index 3, and a
            // 20-character key gives the 5 from index 4.
            if (key.Length <= 10)
            {
                return Module1.gn<string>(3420957156u);
            }
            if (key.Length <= 12)
            {
                return key.Substring(3, 7);
            }
            return key.Substring(4, 5);
        }

        flag = false;
        try
        {
            string directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            if (File.Exists(directory + Module1.gl<string>(871539857u)))
            {
                using (FileStream stream = new FileStream(directory + Module1.gm<string>(1321636433u), FileMode.Open))
                using (BinaryReader reader = new BinaryReader(stream))
                {
                    string content = Logger.DecodeBytes(reader.ReadBytes((int)stream.Length));
                    // Content equal to PlaybackState2.CurrentFile is returned. Otherwise a key
                    // longer than 9 characters that differs from the content yields its 6
                    // characters from index 3. Every other outcome, including I/O errors, reaches
                    // the constant at the end.
                    if (content.Equals(PlaybackState2.CurrentFile))
                    {
                        return content;
                    }
                    if (!content.Equals(key) && key.Length > 9)
                    {
                        return key.Substring(3, 6);
                    }
                }
            }
        }
        catch
        {
        }
        return Module1.gk<string>(304160020u);
    }
}
