/*
 * Demonstrates how the .NET Framework runtime finds and loads assemblies, and prints how many
 * assemblies the current AppDomain holds after each step. Main runs one routine per scenario in a
 * fixed order, and each routine loads through typeof, Type.GetType, Assembly.LoadFile or
 * Assembly.LoadFrom. All routines share the AppDomain's loaded-assembly list, so every printed
 * count includes everything loaded before it. Reordering the calls changes the counts and can
 * change which copy of an assembly later lookups resolve to.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Policy;

namespace Main
{
    class Program
    {
        static void Main(string[] args)
        {
            //  查看加载了的程序集的数量
            PrintAssemlyCount();

            //  验证 A.dll 位于 BaseDirectory，使用 default context 算法加载程序集。
            PrintA();
            //  验证 B.dll 位于 BaseDirectory，使用 default context 算法加载程序集。
            PrintB();
            //  验证 C.dll 位于 BaseDirectory\C，使用 default context 算法加载程序集。
            PrintC();
            //  验证 D.dll 位于 BaseDirectory\D_，配置了：<probing privatePath="D_" />，使用 default context 算法加载程序集。
            PrintD();
            //  验证 E.dll 位于 BaseDirectory\E_，调用了：AppDomain.CurrentDomain.AppendPrivatePath("E_")，使用 default context 算法加载程序集。
            PrintE();

            //  验证 LoadFile 使用 no context 算法加载程序集，会返回多个相同程序集标识的程序集实例。
            PrintF();
            //  验证 LoadFrom 使用 load-from context 算法加载程序集，如果两个路径下的程序集标识一样，只会返回一个程序集实例。
            //  验证 default context 和 load-from context 可以独立包含相同标识的程序集的程序集实例。
            PrintG();

            //  验证 LoadFrom 会按如下过程加载其依赖的程序集 I：先使用 default context 算法查找 I，如果没有找到，再使用 load-from context 算法查找 I，
            //  如果找到了 I 且 load-from context 中有和 I 相同标识的程序集，返回 load-from context 中和 I 相同标识的程序集，
            //  如果找到了 I 且 load-from context 中没有和 I 相同标识的程序集，将 I 加载到相应的 context 并返回 I ，否则，加载失败。
            PrintH();
            // PrintJ runs right after PrintH in the same AppDomain, so any assembly PrintH already
            // loaded is counted before PrintJ starts.
            PrintJ();

            //  验证 加载私有部署的强名称程序集，配置了：<codeBase version="1.0.0.0" href="file:///E:/Coding/HappyStudy/AssemblyStudy/L/bin/Debug/L.dll" />，使用 default context 算法加载程序集。
            PrintL();

            //  验证 LoadFrom 会自动加载其依赖的程序集，其依赖的程序集和其依赖的程序集的依赖的程序集都采用相同的加载策略。
            PrintM();

        }

        private static void PrintA()
        {
            Console.WriteLine("\nA.dll 位于 BaseDirectory，使用 default context 算法加载程序集。");
            // A is named at compile time through typeof rather than by a string, so it resolves
            // through the project reference.
            Console.WriteLine(typeof(A.ClassA));

            PrintAssemlyCount();
        }

        private static void PrintB()
        {
            Console.WriteLine("\nB.dll 位于 BaseDirectory，使用 default context 算法加载程序集。");
            // Type.GetType with an assembly-qualified name returns null instead of throwing when
            // the type cannot be found, so a failed probe prints an empty line.
            Console.WriteLine(Type.GetType("B.ClassB, B"));

            PrintAssemlyCount();
        }

        private static void PrintC()
        {
            Console.WriteLine("\nC.dll 位于 BaseDirectory\\C，使用 default context 算法加载程序集。。");
            Console.WriteLine(Type.GetType("C.ClassC, C"));

            PrintAssemlyCount();
        }

        private static void PrintD()
        {
            Console.WriteLine("\nD.dll 位于 BaseDirectory\\D_，配置了：<probing privatePath=\"D_\" />，使用 default context 算法加载程序集。");
            Console.WriteLine(Type.GetType("D.ClassD, D"));

            PrintAssemlyCount();
        }

        private static void PrintE()
        {
            Console.WriteLine("\nE.dll 位于 BaseDirectory\\E_，调用了：AppDomain.CurrentDomain.AppendPrivatePath(\"E_\")，使用 default context 算法加载程序集。");
            // The path is appended before the lookup below, because E is only probed under E_ once
            // the path is there; the appended path also stays for all later lookups.
            AppDomain.CurrentDomain.AppendPrivatePath("E_");
            Console.WriteLine(Type.GetType("E.ClassE, E"));

            PrintAssemlyCount();
        }

        private static void PrintF()
        {
            Console.WriteLine("\nLoadFile：使用 no context 算法加载程序集，只要路径不同，会返回多个相同程序集标识的程序集实例");

            // Both calls load F.dll from different folders, so the count is read after each call
            // to compare them.
            Assembly.LoadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "F_/F.dll"));
            PrintAssemlyCount();

            Assembly.LoadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "F__/F.dll"));
            PrintAssemlyCount();
        }

        private static void PrintG()
        {
            Console.WriteLine("\nLoadFrom：使用 load-from context 算法加载程序集，如果两个路径下的程序集标识一样，只会返回一个程序集实例。");

            Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "G_/G.dll"));
            PrintAssemlyCount();

            // This second path holds an assembly with the same identity as the first, so comparing
            // this count with the previous one shows whether a new instance was added.
            Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "G__/G.dll"));
            PrintAssemlyCount();

            Console.WriteLine("\nLoadFrom：default context 和 load-from context 可以独立包含相同标识的程序集的程序集实例。");

            // The result is discarded; the call only pulls G into the default context so that the
            // next count can be compared.
            Type.GetType("G.ClassG, G");
            PrintAssemlyCount();
        }

        private static void PrintH()
        {
            Console.WriteLine("\nLoadFrom：使用 load-from context 算法加载程序集，会自动加载其依赖的程序集，其依赖的程序集的加载过程如下：以 “I” 为例，先使用 default context 算法查找 “I”，如果没有找到，再使用 load-from context 算法查找 “I”，如果找到了 “I” 且 load-from context 中有和 “I” 相同标识的程序集，返回 load-from context 中和 “I” 相同标识的程序集，如果找到了 “I” 且 load-from context 中没有和 “I” 相同标识的程序集，将 “I” 加载到相应的 context 并返回 “I” ，否则，加载失败。");
            // The relative path climbs from BaseDirectory to another project's Debug output, so it
            // depends on the build folder layout.
            var h = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../H/bin/Debug/H.dll"));
            PrintAssemlyCount();

            // Creating a ClassH instance is what forces H's dependencies to resolve, which is why
            // the count is printed before and after it; First throws if H has no type named
            // ClassH.
            var classH = Activator.CreateInstance(h.GetTypes().First(x => x.Name == "ClassH"));

            PrintAssemlyCount();
        }

        private static void PrintJ()
        {
            Console.WriteLine("\nLoadFrom：使用 load-from context 算法加载程序集，会自动加载其依赖的程序集，其依赖的程序集的加载过程如下：以 “I” 为例，先使用 default context 算法查找 “I”，如果没有找到，再使用 load-from context 算法查找 “I”，如果找到了 “I” 且 load-from context 中有和 “I” 相同标识的程序集，返回 load-from context 中和 “I” 相同标识的程序集，如果找到了 “I” 且 load-from context 中没有和 “I” 相同标识的程序集，将 “I” 加载到相应的 context 并返回 “I” ，否则，加载失败。");
            // K is requested through the default context before J is loaded from its path, so a K
            // found by probing is already loaded when J's dependencies are resolved.
            Type.GetType("K.ClassK, K");
            var j = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../J/bin/Debug/J.dll"));
            PrintAssemlyCount();

            // K is then also loaded from its own build path, and the count shows whether that
            // added a second instance beside the default-context one.
            Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../K/bin/Debug/K.dll"));
            PrintAssemlyCount();

            var classJ = Activator.CreateInstance(j.GetTypes().First(x => x.Name == "ClassJ"));
        }

        private static void PrintL()
        {
            Console.WriteLine("\n加载私有部署的强名称程序集，配置了：<codeBase version=\"1.0.0.0\" href=\"file:///E:/Coding/HappyStudy/AssemblyStudy/L/bin/Debug/L.dll\" />，使用 default context 算法加载程序集。");
            // The full strong name, with version, culture and public key token, must match
            // exactly, and the type must resolve, because .Assembly is read directly from the
            // result.
            Console.WriteLine(Type.GetType("L.ClassL, L, Version=1.0.0.0, Culture=neutral, PublicKeyToken=962c7abf937b6e5c").Assembly.Location);

            PrintAssemlyCount();

            Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "L_/L.dll"));
            PrintAssemlyCount();

            Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "L__/L.dll"));
            PrintAssemlyCount();
        }

        private static void PrintM()
        {
            Console.WriteLine("\nLoadFrom：会自动加载依赖的程序集，其依赖的程序集和其依赖的程序集的依赖的程序集都采用相同的加载策略。");
            var m = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../M/bin/Debug/M.dll"));
            PrintAssemlyCount();

            // Instantiating ClassM makes M's dependencies, and their dependencies, load, so the
            // next count covers the whole chain.
            var classM = Activator.CreateInstance(m.GetTypes().First(x => x.Name == "ClassM"));
            PrintAssemlyCount();
        }

        /// <summary>
        /// GetAssemblies returns every assembly loaded in the current AppDomain, whatever context
        /// it came from, so LoadFile, LoadFrom and default-context loads are all counted.
        /// </summary>
        private static void PrintAssemlyCount() => Console.WriteLine($"assembly count:{AppDomain.CurrentDomain.GetAssemblies().Count()}");
    }
}
