/*
 * A naming panel with a heading, a text box and confirm and cancel buttons. Init sets a width
 * limit equal to maxLength 'w' characters, fits the default text to that limit outside Japanese,
 * and places the components around the panel's center. Either Show overload saves the canvas and
 * its soft labels. One overload blocks until input ends; the other returns and later hands the
 * result to a handler. ComponentAction checks a confirmed entry for length, prohibited characters,
 * emptiness and "';". It then sets result_ and restores the canvas, or it shows a message dialog
 * and keeps the panel open.
 */
using System;
using bririlin.unity.ui;
using bririlin.unity.util;
using java.lang;

namespace dalviren
{
	namespace panel
	{
		/**
		 * @~japanese
		 * @brief 主人公命名用パネルクラス
		 *
		 * このパネルは入力された文字列に禁止文字が含まれていないか、
		 * 指定の長さを超えていないかをチェックする処理を自動的に挟み込んでいます。
		 * 構成要素は、見出し・入力テキストボックス・決定ボタン・戻るボタンです。
		 */
		public class MainPanel : FepPanel
		{
			/**
			 * @~japanese
			 * @brief コンストラクタ
			 */
			public MainPanel()
			{
			}

			/**
			 * @~japanese
			 * @brief コンストラクタ
			 * @param label 一番上に表示される見出し
			 * @param defaultText デフォルトで貼りつけて置く主人公名
			 * @param maxLength 命名入力最大文字数
			 * @param inputMode 入力モード
			 * @param itemName 入力する項目の名前
			 */
			public MainPanel(String label,String defaultText,int maxLength=14,int inputMode=2,String itemName=null)
			{
				Init(label,defaultText,maxLength,inputMode,itemName);
			}

			/**
			 * @~japanese
			 * パネルクラスを初期化し、パネルの文字入力テキストボックス・見出しなどの各要素の値を決定します。
			 *
			 * @param label 見出しラベル
			 * @param defaultText 名前入力ボックスのデフォルト値
			 * @param maxLength 名前入力ボックスの最大文字数
			 * @param inputMode 入力モード
			 * @param itemName 入力する項目の名前
			 */
			private void Init(String label,String defaultText,int maxLength,int inputMode,String itemName)
			{
				originalText_=defaultText;
				maxLength_=maxLength;
				inputMode_=inputMode;
				if(itemName!=null)itemName_=itemName;
				// Modes other than 2 drop the '\b' end mark and trim the input; mode 2 keeps the
				// defaults, with the end mark on and no trimming.
				if(inputMode!=2)
				{
					endMark_=false;
					trim_=true;
				}
				String s=String.Empty;
				for(int i=0;i<maxLength_;i++)
				{
					s+="w";
				}
				// For the default of 14, the limit is the width of "wwwwwwwwwwwwww". Only
				// languages other than Japanese check against it.
				maxWidth_=GetStringWidth(s);
				if(!Language.Japanese())
				{
					String fitted=String.Empty;
					// Keeps the longest prefix of the default text that fits the limit.
					for(int i=0;i<defaultText.Length;i++)
					{
						s=fitted+defaultText[i];
						if(GetStringWidth(s)>maxWidth_)break;
						fitted=s;
					}
					defaultText=fitted;
				}

				lbl1=new Label(label);
				txtBox = new TextBox(defaultText, 20, 1, 0);
				txtBox.SetInputMode(inputMode);
				txtBox.SetMaxLength(maxLength);
				btn=new Button("決定");
				btn2=new Button("戻る");
				// Read back from the box, so on confirm an unedited entry compares equal and
				// returns originalText_.
				defaultText_=txtBox.GetText();
				// With no layout manager, the absolute positions below apply. The buttons sit 4
				// either side of center.
				SetLayoutManager(null);
				lbl1.SetLocation(GetWidth()/2-lbl1.GetWidth()/2,GetHeight()/2-lbl1.GetHeight()-16);
				txtBox.SetLocation(GetWidth()/2-txtBox.GetWidth()/2,GetHeight()/2-16+4);
				btn.SetLocation(GetWidth()/2-btn.GetWidth()-4,GetHeight()/2+txtBox.GetHeight()-16+8);
				btn2.SetLocation(GetWidth()/2+4,GetHeight()/2+txtBox.GetHeight()-16+8);
				Add(lbl1);
				Add(txtBox);
				Add(btn);
				Add(btn2);
				SetComponentListener(this);
			}

			/**
			 * @~japanese
			 * @brief パネルクラスを表示・起動させます。
			 *
			 * @param canvas 描画領域
			 * @return 名前入力ボックスに入力された結果
			 */
			[ObsoleteAttribute("入力パネルはiPhone対応に向けて処理をブロックさせず、第二引数にイベントハンドラを指定する方式に書き換えてください。")]
			public virtual String Show(Canvas canvas)
			{
				bkCanvas_=canvas;
				bkSoftLabels_[0] = canvas.GetSoftLabel(0);
				bkSoftLabels_[1] = canvas.GetSoftLabel(1);
				bkSoftLabels_[2] = canvas.GetSoftLabel(2);
				bkSoftLabels_[3] = canvas.GetSoftLabel(3);
				FepPanel.Display.SetCurrent(this);
				SetSoftLabel(0, string.Empty);
				SetSoftLabel(1, string.Empty);
				end_=false;
				// Polls until ComponentAction sets end_. result_ is then the accepted text, or
				// null after a cancel.
				while(!end_)
				{
					Show();
					IApplication.Sleep(1);
				}
				return result_;
			}

			/**
			 * @~japanese
			 * @brief パネルクラスを表示・起動させます。
			 *
			 * @param canvas 描画領域
			 * @param onFinishMethod 画面を閉じてから呼び出されるイベントハンドラ
			 */
			public virtual void Show(Canvas canvas, OnFinishMethod onFinishMethod)
			{
				bkCanvas_=canvas;

				// 標準機能のソフトラベルを消す
				bkSoftLabels_[0] = canvas.GetSoftLabel(0);
				bkSoftLabels_[1] = canvas.GetSoftLabel(1);
				bkSoftLabels_[2] = canvas.GetSoftLabel(2);
				bkSoftLabels_[3] = canvas.GetSoftLabel(3);
				// ComponentAction puts the saved labels back once the panel ends.
				canvas.SetSoftLabel(string.Empty, string.Empty, null, null);
				canvas.UpdateSoftLabel();

				FepPanel.Display.SetCurrent(this);
				end_=false;
				onFinishMethod_ = onFinishMethod;
				Start();
			}

			/**
			 * @~japanese
			 * パネルクラス内のボタンが押下された時のアクションを定義します。
			 *
			 * @param c 呼び出し元になったパネルの構成要素
			 * @param type イベントの種類
			 * @param param イベントのパラメータ
			 */
			public override void ComponentAction(Component c,int type,int param)
			{
				int rc=0;
				// Only type 1 events act; any other event leaves end_ false and the panel restarts
				// through Start. A type 1 event from any component other than btn cancels with a
				// null result.
				if(type==1)
				{
					if(c==btn)
					{
						// Checks run in order, and a later failure overrides an earlier code: 1
						// too long, 2 prohibited character, 3 empty, 4 contains "';". Text that is
						// too long and also contains '/' gets the code-2 message.
						String txtboxStr = txtBox.GetText().Replace('\n', ' ');

						String s = trim_ ? txtboxStr.Trim(): txtboxStr;
						rc = 0;

						if(Language.Japanese())
						{
							// Japanese counts length against maxLength_; other languages compare
							// pixel width with maxWidth_.
							if(GetStringLength(s)>maxLength_)rc=1;
						}
						else
						{
							if(GetStringWidth(s)>maxWidth_)rc=1;
						}
						for(int i=0;i<prohibition_.Length;i++)
						{
							if(s.IndexOf(prohibition_[i])!=-1)
							{
								rc=2;
								break;
							}
						}
						// Text left empty after stripping '\b' from both ends, then whitespace,
						// counts as missing.
						if(StringEx.Length(s.Trim(new char[]{'\b'}).Trim())==0) rc=3;

						if(s.Contains("';")) rc=4;

						if(rc==0)
						{
							result_=s;
							// Unchanged text returns originalText_, the caller's default before
							// width fitting, while edited text gets '\b' appended. With endMark_
							// false, the loop drops each trailing '\b', so typing "Bob" yields
							// "Bob".
							if(result_.Equals(defaultText_))
							{
								result_=originalText_;
							}
							else
							{
								result_+='\b';
							}
							while(!endMark_&&result_.EndsWith("\b"))
							{
								result_=StringEx.SubstringJ(result_,0,StringEx.Length(result_)-1);
							}
							FepPanel.Display.SetCurrent(bkCanvas_);
							end_=true;
						}
						else
						{
							if(rc==1)
							{
								int length=maxLength_;
								// In Japanese mode 2 the limit is shown halved, e.g. 14 appears as
								// 7 full-width characters. Other languages get a message with no
								// number.
								if(Language.Japanese())length/=2;
								String template="全角<0>文字以内にして下さい";
								if(inputMode_!=2)
								{
									template="<0>文字以内にして下さい";
									length=maxLength_;
								}
								if(!Language.Japanese())
									template="内容を短くして下さい";

								Dialog dialog=new Dialog(1,"ﾒｯｾｰｼﾞ");
								dialog.SetText(StringUtil.Replace(Language.TranslateText(template,true),JString.ValueOf(length)));
								dialog.Show();
							}
							else
							{
								if(rc==2)
								{
									Dialog dialog=new Dialog(1,"ﾒｯｾｰｼﾞ");
	
									String prohibitoryStr = string.Empty;
									// With the default list, the message shows "/ | < >".
									for (int i = 0; i < prohibition_.Length; i++) 
									{
										if (StringEx.Length(prohibitoryStr) > 0) 
										{
											prohibitoryStr += " ";
										}	
										prohibitoryStr += prohibition_[i];
									} 
									dialog.SetText(StringUtil.Replace(Language.TranslateText("システムの都合上 <0> は使えません",true),prohibitoryStr));
									dialog.Show();
								}
								else
								{
									if(rc==3)
									{
										Dialog dialog=new Dialog(1,"ﾒｯｾｰｼﾞ");
										dialog.SetText(StringUtil.Replace(Language.TranslateText("<0>を入力して下さい",true),itemName_));
										dialog.Show();
									}
									else
										if (rc == 4)
									{
										Dialog dialog = new Dialog(1, "ﾒｯｾｰｼﾞ");
										dialog.SetText (StringUtil.Replace (Language.TranslateText ("システムの都合上 <0> は使えません", true), "';"));
										dialog.Show ();
									}
								}
							}
						}
					}
					else
					{
						result_=null;
						FepPanel.Display.SetCurrent(bkCanvas_);
						end_=true;
					}
				}
				// The handler runs before the saved labels go back on the canvas. Rejected input
				// keeps the panel live through Start.
				if(end_)
				{
					if(this.onFinishMethod_ != null)
					{
						this.onFinishMethod_(this.result_);
					}
					this.bkCanvas_.SetSoftLabel(this.bkSoftLabels_[0], this.bkSoftLabels_[1], this.bkSoftLabels_[2], this.bkSoftLabels_[3]);
				}
				else
				{
					Start();
				}
			}

			/**
			 * @~japanese
			 * 命名に使えない文字を設定します。
			 */
			public void SetProhibition(char[] words)
			{
				// Null empties the list, so no character is rejected.
				if(words == null)
				{
					prohibition_ = new char[]{};
					return;
				}
				prohibition_ = new char[words.Length];	
				JSystem.Arraycopy(words, 0, prohibition_, 0, words.Length);
			}

			/**
			 * @~japanese
			 * 入力する項目の名前を設定します。未入力時のメッセージに使われます。
			 */
			public void SetItemName(String name)
			{
				itemName_=name;
			}

			/**
			 * @~japanese
			 * 変更された入力結果の末尾に付く終端記号(\b)を残すかどうかのフラグを指定します。
			 *
			 * @param enable 保存の有無
			 */
			public void SetEndMark(bool enable)
			{
				endMark_=enable;
			}

			/**
			 * @~japanese
			 * 入力された名前の前後にある空白を取る場合のフラグを指定します。
			 *
			 * @param enable 取捨の有無
			 */
			public void SetTrim(bool enable)
			{
				trim_=enable;
			}

			private int GetStringWidth(String str)
			{
				// Each call creates a fresh Font and disposes it afterwards.
				Font font=new Font();
				int width = font.StringWidth(str);
				font.Dispose();
				return width;
			}

			private Label lbl1;
			private TextBox txtBox;
			private Button btn,btn2;
			private Canvas bkCanvas_=null;
			private	int maxLength_,maxWidth_;
			private	bool trim_;
			private	bool end_;
			/// <summary>
			/// Null after a cancel; otherwise the accepted text, which may end in '\b'.
			/// </summary>
			public String result_;
			public String defaultText_;
			public String originalText_;
			private OnFinishMethod onFinishMethod_;
			private	char[] prohibition_=new char[]{'/','|','<','>'};
			private	String itemName_="名前";
			private	bool endMark_=true;
			private	int inputMode_=2;

			private	String[] bkSoftLabels_ = new String[4];

			public delegate void OnFinishMethod(String result);
		}
	}
}
