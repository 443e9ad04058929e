/*
 * Copies the top-level files of the startdazn folder under the working directory into a fixed
 * folder on the C: drive. If both folders exist, the destination is first deleted with everything
 * in it and then recreated, so it ends up holding only what the source currently has. The outcome
 * is printed, and the program waits for a key before exiting.
 */
using System;
using System.IO;
using System.Threading;

namespace CreateShortcutFile
{
    class Program
    {
        static void Main()
        {
            // This relative path resolves against the current working directory.
            String sourceDir = @".\startdazn";
            String destDir = @"C:\clich\conpass\startdazn";

            // 移動元と移動先が存在していれば削除する.
            if( Directory.Exists( sourceDir ) && Directory.Exists( destDir ))
            {
                System.Console.WriteLine( "ファイルとフォルダを削除します." );
                // Recursive delete also removes subfolders; if the source is missing, the
                // destination is kept and GetFiles below throws into the catch.
                DirectoryInfo di = new DirectoryInfo( destDir );
                di.Delete( true );   // 削除
                Thread.Sleep( 1000 );
                System.Console.WriteLine( "ファイルとフォルダを削除しました." );
            }

            // 移動先フォルダを作成する.
            if( !Directory.Exists( destDir ) )
            {
                System.Console.WriteLine( "フォルダを作成します." );
                DirectoryInfo di = new DirectoryInfo( destDir );
                di.Create(); // 作成
                Thread.Sleep( 1000 );
                System.Console.WriteLine( "フォルダを作成しました." );
            }

            // ファイルをコピーする.
            try 
            {
                // ファイル一覧を取得する.
                string[] files = Directory.GetFiles( sourceDir );

                // ファイルを全てコピーする.
                foreach( string file in files )
                {
                    // Overwrite is enabled so the copy succeeds even when the destination already
                    // holds a file of the same name.
                    File.Copy( file, destDir + Path.DirectorySeparatorChar + Path.GetFileName( file ), true );
                }

                System.Console.WriteLine( "ファイルコピーを完了しました." );
                System.Console.WriteLine( "Enterキーを押下し本プログラム終了して下さい." );
            }
            catch ( Exception ex )
            {
                System.Console.WriteLine( "ファイルのコピーに失敗しました." );
                System.Console.WriteLine( "Enterキーを押下し本プログラム終了後、再度本プログラムを実行して下さい." );
            }
            // Waits for any key, not only Enter.
            System.Console.ReadKey();

            // プログラムを終了する.
            System.Windows.Forms.Application.Exit();
        }
    }
}
