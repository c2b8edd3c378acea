/*
 * BspKey.cs
 * The registration that a BspMap hands to an IBspObject when it is added (SetBspKey): it leads
 * back to the map's entry for that object, so Remove and Update find the cells it lies in.
 */
namespace dalviren.bsp {

/**
 * @~japanese
 * 空間分割マップの登録情報。
 */
public class BspKey {
	/** @~japanese @brief 登録された要素 */
	internal BspContents		contents_;

	internal BspKey(BspContents contents) {
		contents_ = contents;
	}
}
}
