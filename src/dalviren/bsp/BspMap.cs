/*
 * Sorts objects into a grid of fixed-size cells by their rectangles, so a rectangle query returns
 * only the objects in the overlapping cells. Add wraps each object in a BspContents record that
 * stores its cell range and lists that record in each covered cell. The object keeps a BspKey
 * pointing back to the record, and Remove and Update find the record through it. The jagged grid
 * starts as one cell and only grows in Expand. offsetX_ and offsetY_ map cell coordinates, which
 * may be negative, to array indexes. GetRange reuses shared buffers between queries.
 */
using UnityEngine;
using System.Collections.Generic;

namespace dalviren
{
	namespace bsp
	{
		/**
		 * @~japanese
		 * 空間分割マップクラス。
		 * 空間分割マップは、空間を一定の幅と高さの区画に分け、登録したものを矩形の重なる区画に振り分けて保持するマップです。
		 * 例えば画面表示範囲を指定して取得すれば、画面内にあるものだけを描画する事ができます。
		 * 空間分割マップでは入れたものに対し矩形情報を持たせて置かねばならず、矩形に重なるものの探索が可能です。
		 * 空間分割マップに登録できるものは @ref dalviren.bsp.IBspObject のみです。
		 * IBspObjectには矩形情報を与えるメソッドと、BspMapが登録情報(BspKey)を設定・取得する為のメソッドを持っています。
		 *
		 * 使い方としては、最初に
		 * @code
		 * dalviren.bsp.BspMap<TMyChara> bmap = new dalviren.bsp.BspMap<TMyChara>(width, height); //width, heightは区画の幅と高さ
		 * @endcode
		 * で初期化します。
		 *
		 * そしてAddで、空間分割にキャラクタを入れて行きます。
		 * @code
		 * bmap.Add(new TMyChara());
		 * @endcode
		 *
		 * 以上で空間分割マップの初期化と要素の登録は完了しました。
		 * あとはマップから範囲指定で取得し、登録してあったものを描画します。
		 * @code
		 * TMyChara[] cs = bmap.GetRange(x, y, width, height); //x, yは左上の座標、width, heightは幅と高さ
		 * foreach (TMyChara c in cs)
		 * {
		 *  possition.x = c.rect.x - x;
		 *  possition.y = c.rect.y - y; //座標を指定してGraphics.DrawTexture等で描画
		 * }
		 * @endcode
		 * 空間分割マップの要素はUpdateで更新し、Removeで取り除きます。
		 *
		 * Removeは登録した時に設定された登録情報を使って削除します。
		 * @code
		 * bmap.Remove(chara);
		 * @endcode
		 * Update(更新)も同様にして
		 * @code
		 * bmap.Update(chara); //charaの矩形情報が変わった後に呼び出し、登録位置を更新する
		 * @endcode
		 * で、更新できます。
		 */
		public class BspMap<T> where T : IBspObject
		{
			private int offsetX_;
			private int offsetY_;
			private int bspWidth_;
			private int bspHeight_;
			/// <summary>
			/// Row index is cell Y plus offsetY_, and column index is cell X plus offsetX_. All
			/// rows have equal length, which Expand reads from row 0.
			/// </summary>
			private BspNode[][] nodes_; //2次元配列化する
			private List<T> list_ = null;
			private BspContents[] bspList_ = new BspContents[10];
			private T[] bspResult_ = new T[10];

			public BspMap(int width, int height)
			{
				bspWidth_ = width;
				bspHeight_ = height;
				nodes_ = new BspNode[1][];
				for(int i = 0;i < nodes_.Length; i++){
					nodes_[i] = new BspNode[1];
					for(int j = 0;j < nodes_[i].Length; j++){
						nodes_[i][j] = new BspNode();
					}
				}
				list_ = new List<T>();
			}

			/// <summary>
			/// Grows the grid until range fits, never shrinking it. Example from the initial 1x1
			/// grid: X1=-2 and X2=1 raise offsetX_ to 2 and the width from 3 to 4. The old cell
			/// moves to column 2, so cell -2 maps to column 0.
			/// </summary>
			private void Expand(BspRange range)
			{
				int width = nodes_[0].Length;
				int height = nodes_.Length;
				int tmpoffsetX = offsetX_;
				int tmpoffsetY = offsetY_;

				//offsetを動かす
				if(-range.X1 > tmpoffsetX)
				{
					tmpoffsetX = -range.X1;
				}
				if(-range.Y1 > tmpoffsetY)
				{
					tmpoffsetY = -range.Y1;
				}

				//追加範囲分を足す
				width += tmpoffsetX - offsetX_;
				height += tmpoffsetY - offsetY_;

				//幅高さを越えてきたら
				if(tmpoffsetX + range.X2 + 1 > width)
				{
					width = tmpoffsetX + range.X2 + 1;
				}
				if(tmpoffsetY + range.Y2 + 1 > height)
				{
					height = tmpoffsetY + range.Y2 + 1;
				}

				if(nodes_.Length < height || nodes_[0].Length < width || tmpoffsetX != offsetX_ || tmpoffsetY != offsetY_)
				{
					BspNode[][] tmpnodes = new BspNode[height][];
					for(int i = 0;i < tmpnodes.Length; i++){
						tmpnodes[i] = new BspNode[width];
						for(int j = 0;j < tmpnodes[i].Length; j++){
							// Existing nodes are moved, not rebuilt, so the records already in
							// them stay registered.
							int x = j - (tmpoffsetX - offsetX_);
							int y = i - (tmpoffsetY - offsetY_);
							if(0 <= y && y < nodes_.Length && 0 <= x && x < nodes_[0].Length)
							{
								tmpnodes[i][j] = nodes_[y][x];
							}
							else
							{
								tmpnodes[i][j] = new BspNode();
							}
						}
					}
					nodes_ = tmpnodes;
					offsetX_ = tmpoffsetX;
					offsetY_ = tmpoffsetY;
				}
			}

			public void Add(T contents)
			{
				Rect rect;
				bool b = contents.GetBspRect(out rect);
				// An object without a rect is not registered and gets no key.
				if(!b) return;

				BspRange range = GetBspPoints(rect);
				// Expand must run first so every covered index is valid.
				Expand(range);

				BspContents bc = new BspContents(contents);
				bc.range_ = range;
				bc.contents_.SetBspKey(new BspKey(bc));

				for(int y = range.Y1;y <= range.Y2;y++)
				{
					for(int x = range.X1;x <= range.X2;x++)
					{
						nodes_[offsetY_ + y][offsetX_ + x].list_.Add(bc);
					}
				}

				list_.Add(contents);
			}

			public void Remove(T contents)
			{
				if(contents.GetBspKey() == null) return;

				// Uses the stored range, not the current rect, so it clears the right cells even
				// after the object moved.
				BspContents bc = contents.GetBspKey().contents_;
				BspRange range = bc.range_;
				for(int y = range.Y1;y <= range.Y2;y++)
				{
					for(int x = range.X1;x <= range.X2;x++)
					{
						nodes_[offsetY_ + y][offsetX_ + x].list_.Remove(bc);
					}
				}

				contents.SetBspKey(null);
				list_.Remove(contents);
			}

			public void Update(T contents)
			{
				BspKey key = contents.GetBspKey();
				if(key == null)
				{
					Add(contents);
					return;
				}

				Rect rect;
				bool b = contents.GetBspRect(out rect);
				// Without a rect, the object keeps its old cells.
				if(!b) return;

				BspContents bc = key.contents_;
				BspRange range = GetBspPoints(rect);
				if(range.Equals(bc.range_)) return;
				Expand(range);

				// Only cells that differ change: moving from X 0..1 to X 1..2 on one row removes
				// the record from cell 0, adds it to cell 2 and leaves cell 1 as it is.
				for(int y = bc.range_.Y1; y <= bc.range_.Y2; y++)
				{
					for(int x = bc.range_.X1; x <= bc.range_.X2; x++)
					{
						if(range.X1 <= x && x <= range.X2 && range.Y1 <= y && y <= range.Y2) continue;
						nodes_[offsetY_ + y][offsetX_ + x].list_.Remove(bc);
					}
				}
				for(int y = range.Y1;y <= range.Y2;y++)
				{
					for(int x = range.X1;x <= range.X2;x++)
					{
						if(bc.range_.X1 <= x && x <= bc.range_.X2 && bc.range_.Y1 <= y && y <= bc.range_.Y2) continue;
						nodes_[offsetY_ + y][offsetX_ + x].list_.Add(bc);
					}
				}

				bc.range_ = range;
			}

			public T[] GetRange(float x, float y, float width, float height)
			{
				T[] list;
				// Copies the first num hits out of the shared buffer into an array the caller
				// owns.
				int num = GetRange(x, y, width, height, out list);
				T[] ret = new T[num];
				System.Array.Copy(list, ret, num);
				return ret;
			}

			/// <summary>
			/// Returns the hit count. list is the shared buffer, valid only for its first num
			/// entries and only until the next query.
			/// </summary>
			public int GetRange(float x, float y, float width, float height, out T[] list)
			{
				int num = 0;

				BspRange range = GetBspPoints(new Rect(x, y, width, height));
				for(int j = range.Y1;j <= range.Y2;j++)
				{
					for(int i = range.X1;i <= range.X2;i++)
					{
						int ax = offsetX_ + i;
						int ay = offsetY_ + j;
						// Query cells outside the grid are skipped.
						if(0 <= ay && ay < nodes_.Length && 0 <= ax && ax < nodes_[ay].Length)
						{
							BspNode node = nodes_[ay][ax];
							for(var k = 0;k < node.list_.Count;k++)
							{
								// check_ marks a record that was already collected, so an object
								// spanning several cells is returned once. The loop below clears
								// every flag, which the next query relies on.
								if(node.list_[k].check_) continue;
								node.list_[k].check_ = true;
								if(num >= bspList_.Length) {
									BspContents[] tmp = new BspContents[bspList_.Length * 2];
									System.Array.Copy(bspList_, tmp, bspList_.Length);
									bspList_ = tmp;
								}
								bspList_[num] = node.list_[k];
								num++;
							}
						}
					}
				}
				if(num > bspResult_.Length) bspResult_ = new T[num];
				for(int o = 0;o < num;o++)
				{
					bspList_[o].check_ = false;
					bspResult_[o] = (T)bspList_[o].contents_;
				}
				list = bspResult_;
				return num;
			}

			private BspRange GetBspPoints(Rect rect)
			{
				int x1 = (int)rect.x;
				int y1 = (int)rect.y;
				// Right and bottom edges use width-1 and height-1, so with 32-wide cells a rect at
				// x=0 with width 32 covers only cell 0. Negative coordinates give negative cells:
				// x=-1 gives -1, and x=-40 gives -2.
				int x2 = (int)(rect.x + rect.width - 1);
				int y2 = (int)(rect.y + rect.height - 1);
				x1 = (x1 < 0 ? -(- x1 / bspWidth_) - 1 : x1 / bspWidth_);
				y1 = (y1 < 0 ? -(- y1 / bspHeight_) - 1 : y1 / bspHeight_);
				x2 = (x2 < 0 ? -(- x2 / bspWidth_) - 1 : x2 / bspWidth_);
				y2 = (y2 < 0 ? -(- y2 / bspHeight_) - 1 : y2 / bspHeight_);
				return new BspRange(x1, y1, x2, y2);
			}

			/** @~japanese @brief 配列の要素数
			 * 配列の要素数を取得します。
			 */
			public int Count
			{
				get { return list_.Count; }
			}

			/** @~japanese @brief 配列の参照
			 * 配列内のオブジェクトを参照します。
			 */
			public T this[int index]
			{
				// Objects in the order they were added; Remove shifts the later indexes down.
				get { return list_[index]; }
			}
		}

		/** @~japanese
		 * 空間分割マップ配列要素用クラス。
		 */
		internal class BspNode
		{
			internal List<BspContents> list_ = new List<BspContents>();
		}

		/** @~japanese */
		internal struct BspRange
		{
			/** @~japanese @brief 左上X座標 */
			internal int X1;
			/** @~japanese @brief 左上Y座標 */
			internal int Y1;
			/** @~japanese @brief 右下X座標 */
			internal int X2;
			/** @~japanese @brief 右下Y座標 */
			internal int Y2;

			internal BspRange(int x1, int y1, int x2, int y2)
			{
				X1 = x1;
				Y1 = y1;
				X2 = x2;
				Y2 = y2;
			}
		}
	}
}
