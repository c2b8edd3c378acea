/*
 * Holds one chip's data in public fields: its name, attached class type, unchecked and checked
 * structure grids, frame count, size and held count. The constructor hands its number and source
 * string to Load.
 */
using bririlin.unity.ui;

namespace data
{
	//  チップデータ
	public class ChipModel : BaseData
	{
		/// <summary>
		/// Each flag is a separate bit, so flags can be combined with OR and tested with AND.
		/// </summary>
		public const int FLAG_INIT			= 1 << 0;
		public const int FLAG_BUILDING		= 1 << 1;

		public string		name_;								// チップ名
        public int          type_;                              // アタッチするクラス型
        public int[][]      structureTest_;                     // 構造（未チェック
        public int          depth_;                             // 構造（未チェックdepth数
        public int          seb_;
        public int[][]      structure_;							// 構造（チェック済み
        public int          frame_;                             // フレームカウント
        public int          sizeWidth_;                         // オブジェクト的な幅（未使用）
        public int          sizeHeight_;                        // オブジェクト的な高さ（未使用）
        public int          haveNum_;                           // 所持数

        public ChipModel( int no, string src )
		{
			Load( no, src );
		}

		public void Load( int no, string src )
		{
		}

		public void NewGame()
		{
		}
	}
}
