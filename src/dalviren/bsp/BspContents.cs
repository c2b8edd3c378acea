/*
 * BspContents.cs
 * One object registered in a BspMap: the object, the range of cells its rectangle covers, and a
 * mark that GetRange sets while collecting so an object lying in several cells is taken once.
 */
namespace dalviren.bsp {

/**
 * @~japanese
 * 空間分割マップの要素。
 */
internal class BspContents {
	/** @~japanese @brief 登録したもの */
	internal IBspObject		contents_;
	/** @~japanese @brief 重なる区画の範囲 */
	internal BspRange		range_;
	/** @~japanese @brief 探索済みかどうか */
	internal bool			check_;

	internal BspContents(IBspObject contents) {
		contents_ = contents;
	}
}
}
