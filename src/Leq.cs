/*
 * Solves a system of linear equations A·x = h read from a text file and prints each unknown. Main
 * reads n from the first line, then n lines that each hold n coefficients and one right-hand-side
 * value, separated by spaces, commas or tabs. Gauss reduces A to upper-triangular form with a unit
 * diagonal, and Triangle back-substitutes so that h ends up holding x. Scanner is a separate token
 * reader over one StreamReader.
 */
using System;
using System.IO;

/// <summary>
/// At end of input, every reading method prints a message and returns a sentinel instead of
/// throwing: a fixed error string for strings and 0 for numbers.
/// </summary>
class Scanner {
    StreamReader sr;
    public Scanner( string fname ) {
        sr = new StreamReader( fname, System.Text.Encoding.Default ) ;
    }
    public bool HasNext( ) {
        if (sr.Peek( ) < 0) return false; else return true;
    }  
    /// <summary>
    /// Skips leading separators (space, CR, LF, tab, comma), then gathers characters until a space,
    /// LF, tab or comma, which is consumed and dropped.
    /// </summary>
    public string Next( ) {
        if( sr.Peek( ) < 0 ){
            Console.WriteLine( "ファイルから読み込めません!" );
            return "エラー" ;
        } else {
            char c = Convert.ToChar( sr.Read( ) ) ;
            while( c == ' '  ||  c == '\n'  ||  c == '\r'  ||  c == '\t'  ||  c == ',' ) {
                if( sr.Peek( ) < 0 ){
                    Console.WriteLine( "ファイルから読み込めません!" );
                    return "エラー" ;
                }
                c = Convert.ToChar( sr.Read( ) ) ;
            }
            string str = c.ToString( );
            bool flag = false ;
            while( sr.Peek( ) >= 0  &&  flag == false ){
                c = Convert.ToChar( sr.Read( ) ) ;
                if( c != ' '  &&  c != '\n'  &&  c != '\t' &&  c != ',' )  str += c ; 
                else flag = true ;
            }
            // CR does not stop the gathering loop, so "12\r\n" is gathered as "12\r" and becomes
            // "12" here. Only the first CR, LF and tab are removed.
            int i = str.IndexOf( '\r' ) ;
            if( i >= 0 ) str = str.Remove( i, 1 ) ;
            i = str.IndexOf( '\n' ) ;
            if( i >= 0 ) str = str.Remove( i, 1 ) ;
            i = str.IndexOf( '\t' ) ;
            if( i >= 0 ) str = str.Remove( i, 1 ) ;
            return str ;
        }
    }
    public string NextLine( ) {
        if( sr.Peek( ) < 0 ){
            Console.WriteLine( "ファイルから読み込めません!" );
            return "エラー" ;
        } else {
	       /* 次行を読みに行く */
            return sr.ReadLine( ) ;
        }
    }
    /// <summary>
    /// Tokenises the same way as Next but does not strip CR. A token that fails to parse prints a
    /// message and yields 0, which looks the same as a real zero.
    /// </summary>
    public double NextDouble( ) {
        if( sr.Peek( ) < 0 ){
            Console.WriteLine( "ファイルから読み込めません!" );
            return 0 ;
        } else {
            char c = Convert.ToChar( sr.Read( ) ) ;
            while( c == ' '  ||  c == '\n'  ||  c == '\r'  ||  c == '\t'  ||  c == ',' ) {
                if( sr.Peek( ) < 0 ){
                    Console.WriteLine( "ファイルから読み込めません!" );
                    return 0 ;
                }
                c = Convert.ToChar( sr.Read( ) ) ;
            }
            string str = c.ToString( );
            bool flag = false ;
            while( sr.Peek( ) >= 0  &&  flag == false ){
                c = Convert.ToChar( sr.Read( ) ) ;
                if( c != ' '  &&  c != '\n'  &&  c != '\t'  &&  c != ',' )  str += c ; 
                else flag = true ;
            }
            double x ;
            if( double.TryParse( str, out x ) )
                return x ;
            else {
                Console.WriteLine( "{0} はdouble型に変換できません．", str );
                return 0 ;
            }
        }
    }
    /// <summary>
    /// Same tokenising as NextDouble, parsed as int; a failure prints and returns 0.
    /// </summary>
    public int NextInt( ) {
        if( sr.Peek( ) < 0 ){
            Console.WriteLine( "ファイルから読み込めません!" );
            return 0 ;
        } else {
            char c = Convert.ToChar( sr.Read( ) ) ;
            while( c == ' '  ||  c == '\n'  ||  c == '\r'  ||  c == '\t'  ||  c == ',' ) {
                if( sr.Peek( ) < 0 ){
                    Console.WriteLine( "ファイルから読み込めません!" );
                    return 0 ;
                }
                c = Convert.ToChar( sr.Read( ) ) ;
            }
            string str = c.ToString( );
            bool flag = false ;
            while( sr.Peek( ) >= 0  &&  flag == false ){
                c = Convert.ToChar( sr.Read( ) ) ;
                if( c != ' '  &&  c != '\n'  &&  c != '\t' &&  c != ',' )  str += c ; 
                else flag = true ;
            }
            int x ;
            if( int.TryParse( str, out x ) )
                return x ;
            else {
                Console.WriteLine( "{0} はint型に変換できません．", str );
                return 0 ;
            }
        }
    }
    /// <summary>
    /// Splits the entire next line. The caller's array must have at least as many slots as tokens,
    /// or indexing throws. Returns the token count, so a blank line gives 0.
    /// </summary>
    public int NextLineInts( int[] integer ) {     // ※ファイルから次行を読む．数値をintに変換
        if( sr.Peek( ) < 0 ){
            Console.WriteLine( "ファイルから読み込めません!" );
            return 0 ;
        } else{
            string str = sr.ReadLine( ) ;           //  次行を呼む．
            char[] cs = { ' ', ',', '\t' } ;
            string[] s = str.Split( cs, StringSplitOptions.RemoveEmptyEntries ) ;
            int num = s.Length ;
            int n ;

            for( int i=0; i<num; i++ ) {
                if( int.TryParse( s[i], out n ) )
                    integer[i] = n ;
                else {
                    Console.WriteLine( "{0} はint型に変換できません．0に設定します．", s[i] );
                    integer[i] = 0 ;
                }
            }
            return num ;
        }
    }
    /// <summary>
    /// Same as NextLineInts, but tokens that fail to parse are stored as 0.0.
    /// </summary>
    public int NextLineDoubles( double[] real ){      // ※ファイルから次行を読む．処理の数値をdoubleに変換
        if( sr.Peek( ) < 0 ){
            Console.WriteLine( "ファイルから読み込めません!" );
            return 0 ;
        }else{
            string str = sr.ReadLine( ) ;           // 次行を読む．
            char[] cs = { ' ', ',', '\t' } ;
            string[] s = str.Split( cs, StringSplitOptions.RemoveEmptyEntries ) ;
            int num = s.Length ;
            double x ;

            for( int i=0; i<num; i++ ) {
                if( double.TryParse( s[i], out x ) )
                    real[i] = x ;
                else {
                    Console.WriteLine( "{0} はdouble型に変換できません．0に設定します．", s[i] );
                    real[i] = 0 ;
                }
            }
            return num ;
        }
    }
    /// <summary>
    /// Copies raw tokens into the caller's array, which must be large enough.
    /// </summary>
    public int NextLineStrings( string[] characters ){ // ※ファイルから次行を読む．配列を使って
        if( sr.Peek( ) < 0 ){
            Console.WriteLine( "ファイルから読み込めません!" );
            return 0 ;
        }else{
	       // 次行を読む．
            string str = sr.ReadLine( ) ; 
            char[] cs = { ' ', ',', '\t' } ;
            string[] s = str.Split( cs , StringSplitOptions.RemoveEmptyEntries) ;
            int num = s.Length ;

            for( int i=0; i<num; i++ ) {
                characters[i] = s[i] ;
            }
            return num ;
        }
    }
    public void Close( ) {
        sr.Close( ) ;
    }
}
class Leq 
{
    /// <summary>
    /// Needs a upper-triangular with 1 on the diagonal, as Gauss leaves it. Working from the last
    /// row up, each b[j] subtracts terms that use already-solved b[k]. Example: a=[[1,0.5],[0,1]],
    /// b=[2,1] gives b[1]=1 and b[0]=2−0.5·1=1.5.
    /// </summary>
    static void Triangle( double[,] a, double[] b, int n ) {
        // ガウス消 去法の計算ステップ2
        for( int i=0 ; i<n ; i++ ) {
            int j = n - i - 1 ; //逆前進代入の計算ループ　
            for( int k=j+1 ; k<n ; k++ )
                b[j] -= a[j,k] * b[k] ;
        }
    } 
    
    static void Dswap( ref double x, ref double y ) {
        double temp = x ;
        x = y;
        y = temp ;
    }
    
    /// <summary>
    /// For each column k, this makes a[k,k] equal 1 and clears the entries below it, applying every
    /// row operation to b as well.
    /// </summary>
    static void Gauss( double[,]a, double[] b, int n )
    {
        for( int k=0; k<n; k++ ){
        //収束のための処理を行う
        // m : 掃き出し演算の対象となる要素
            if( Math.Abs( a[k,k] ) < 1.0E-7 ){
                // Starting at the threshold means a row is chosen only if its entry beats 1e-7. If
                // none does, mz stays k and the swap changes nothing.
                double m = 1.0E-7 ;
                int mz = k ;
                for( int i=k+1; i<n; i++ ) {
                    if( m < Math.Abs( a[i,k] ) ) {
                        m =  Math.Abs( a[i,k] ); //mを更新
                        mz = i ;
                    }
                }
                // Columns left of k are already zero in both rows, so swapping from k onward is
                // enough.
                for( int j=k; j<n; j++ )
                    Dswap( ref a[k,j], ref a[mz,j] ) ;
                Dswap( ref b[k], ref b[mz] ) ;
            }
        // ガウス消去法の計算ステップ1の始まり
            double m1 = 1.0 / a[k,k] ;
            // Scaling starts at j=k because the earlier columns of row k are zero.
            for( int j=k; j<n; j++ ) a[k,j] *= m1 ;
	        b[k] *= m1 ;
            for( int i=k+1; i<n; i++ ) {
                // With a[k,k] now 1, a[i,k] is itself the multiplier. Example: pivot row [1,0.5|2]
                // and row i [3,4|10] give m1=3, and row i becomes [0,2.5|4].
                m1 = a[i,k] ;
                for( int j=k; j<n; j++ ) a[i,j] -= m1 * a[k,j] ;
                b[i] -= m1 * b[k] ;
            }
        }
        // The right-hand side has been transformed in place, so Triangle finishes the solution
        // inside b.
        Triangle( a, b, n ) ;
    }
        
    public static void Main( string[] args ) {
        char[] cs = { ' ', ',', '\t' } ;
        string fname;
        // Takes the file name from exactly one argument; otherwise it prompts for it.
        if( args.Length == 1 ) fname = args[0] ;
        else {
            Console.Write( "データファイル名を入力＞" ) ;
            fname = Console.ReadLine( ) ;
        }
        try {
            // On .NET Core, shift_jis can be obtained only after this provider is registered;
            // otherwise GetEncoding throws.
            System.Text.Encoding.RegisterProvider( System.Text.CodePagesEncodingProvider.Instance ) ;
            StreamReader sr = new StreamReader
                ( fname, System.Text.Encoding.GetEncoding( "shift_jis" ) ) ;
            // Only IOException is caught, so a malformed number or a short line ends Main with an
            // unhandled exception.
            int num = int.Parse( sr.ReadLine( ) ) ; // 配列の大きさの読み込み
            double[,] a = new double [num, num] ;
            double[] h = new double [num] ;

            for( int i=0; i<num; i++ ) {
                string str = sr.ReadLine( ) ;
                string[] s = str.Split( cs, StringSplitOptions.RemoveEmptyEntries ) ;
                // Each row must hold at least n+1 tokens. Token n is the right-hand side.
                for( int j=0; j < num; j++ ) a[i,j] = double.Parse( s[j] ) ; //文字列を実数値に変換しながら行列Aに格納
                h[i] = double.Parse( s[num] ) ; //文字列を実数値に変換しながら行列hに格納
            }
            // Overwrites both a and h; afterwards h[i] is the solution x[i+1].
            Gauss( a, h, num ) ;
            for( int i=0; i<num; i++ ) Console.WriteLine( "x["+(i+1)+"]=" + h[i] ) ;
            sr.Close( ) ;
            Console.Write( "Enterキーを押して下さい------" ) ;
            // Blocks until a character is read from the console.
            Console.Read( ) ;
        } catch ( System.IO.IOException e ) {
            Console.WriteLine( e ) ;
            Environment.Exit( 1 ) ;
        }
    }
    
}
