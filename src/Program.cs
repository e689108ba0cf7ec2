/*
 * Creates the directory named by the first argument and reports the result only through the exit
 * code: 0 on success, 1 with no argument, 2 if it already exists, 3 to 10 by caught exception
 * type.
 */
using System;

namespace Bmakedir
{
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Environment.Exit(1);
            } // パスを指定する引数が無ければ終了

            string dirPath = args[0];

            int exitCode = 0;
 
 			// 例外処理を挟み，呼び出し側でエラーハンドリングがしやすいような体制とする
            try
            {
                if (System.IO.Directory.Exists(dirPath))
                {
                    Environment.Exit(2);
                } // 既にディレクトリがあるなら終了

                System.IO.Directory.CreateDirectory(dirPath);
            }
            catch(System.IO.PathTooLongException e)
            {
                exitCode = 3;
            }
            catch(System.IO.DirectoryNotFoundException e)
            {
                exitCode = 4;
            }
            catch(System.IO.IOException e)
            {
                // Covers IOException subtypes other than the two caught above; those catches must
                // come first because both derive from IOException.
                exitCode = 5;
            }
            catch(System.UnauthorizedAccessException e)
            {
                exitCode = 6;
            }
            catch (System.ArgumentNullException e)
            {
                exitCode = 7;
            }
            catch (System.ArgumentException e)
            {
                // ArgumentNullException derives from ArgumentException, so it is caught first to
                // keep code 7 distinct.
                exitCode = 8;
            }
            catch (System.NotSupportedException e)
            {
                exitCode = 9;
            }
            catch (System.Exception e)
            {
                exitCode = 10;
            }

            Environment.Exit(exitCode);
        }
    }
}
