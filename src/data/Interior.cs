using main;
using form;
using bririlin.unity.ui;
namespace data
{
	public class Interior
	{
		/// <summary>
		/// 種類：壁紙
		/// </summary>
		public const int INTERIOR_TYPE_WALL = 0;
		/// <summary>
		/// 種類：ひさし
		/// </summary>
		public const int INTERIOR_TYPE_HISASHI = 1;
		/// <summary>
		/// 種類：窓面
		/// </summary>
		public const int INTERIOR_TYPE_SHUTTER = 2;
		/// <summary>
		/// 種類：柱
		/// </summary>
		public const int INTERIOR_TYPE_HASHIRA = 3;
		/// <summary>
		/// 種類：床
		/// </summary>
		public const int INTERIOR_TYPE_YUKA = 4;
		
		/// <summary>
		/// 窓面タイプ：店舗名ー横
		/// </summary>
		public const int INTERIOR_SHUTTER_YOKO_TERASU = 0;
		/// <summary>
		/// 窓面タイプ：店舗名ー縦
		/// </summary>
		public const int INTERIOR_SHUTTER_TATE_SHUTTER = 1;
		
		/// <summary>
		/// タイプ。壁紙s
		/// </summary>
		public int type_;
		/// <summary>
		/// ID
		/// </summary>
		public int id_;
		/// <summary>
		/// x
		/// </summary>
		public int x_;
		/// <summary>
		/// ｙ
		/// </summary>	
		public int y_;
		
		public Interior()
		{
		}
		
		public void Draw(bririlin.unity.ui.Graphics g)
		{
		}
	}
}
