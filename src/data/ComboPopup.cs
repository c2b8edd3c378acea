/*
 * Animates one combo popup made of a background, shadowed text and a type icon that drops into
 * place, holds, then rises away. Each Update moves it by a frame schedule staggered in 30-frame
 * slots by id_. The first time y_ reaches 0, it rechecks decoration completion for the last held
 * material, plays a sound effect ranked by the result and counts the combo in MakingForm.
 */
using main;
using bririlin.unity.ui;

namespace data
{
	public class ComboPopup
	{
		public const int MAKE_DELAY 		= 1;			// 生成遅延
		public int			x_;
		public int			y_;
		public int			frame_;
		public int			vy_;
		public string		arg_;
		public int			maxDrawFrame_;
		public int			id_;
		public int			iconId_;
		public bool			makeEffectEmit_;
		public bool			exist_;
		public bool			exist2_;

		public ComboPopup( string arg, int id, int iconId )
		{
			x_				= 0;
			y_				= -25;
			frame_			= 0;
			arg_			= arg;
			id_				= id;
            iconId_         = iconId;

			vy_				= 5;
			maxDrawFrame_	= 0;
			makeEffectEmit_ = false;

			// Starts one MAKE_DELAY step above rest: -25 - 5 = -30, and Move's six 5-pixel drops
			// bring it to exactly 0.
			y_ -= vy_ * MAKE_DELAY;
			exist_ = true;
		}

		public void Draw( bririlin.unity.ui.Graphics g, int off_y )
		{
            main.AppData.resCom_.DrawSeb( g
                                        , x_ + 7
                                        , y_ + off_y
                                        , 165, 0);

			// The lighter copy, one pixel lower, sits under the darker copy to form a shadow.
			g.SetColor( 214, 143, 77 );
			g.DrawString( TextFormat.Create("10")
                        , arg_
						, x_ + 28 + 10, y_ + 5 + off_y + 1
						);
			g.SetColor( 73, 15, 36 );
			g.DrawString( TextFormat.Create("10")
						, arg_
						, x_ + 28 + 10, y_ + 5 + off_y
						);


            // タイプアイコンを描くことにしたので
            int icon = iconId_;
            // Icon ids from 13 up skip one image slot, so id 13 draws img[14].
            if (icon >= 13) { icon = icon + 1; }
            switch (icon)
            {
                // No icon is drawn for these shifted indices; id 18 becomes 19 and is skipped.
                case 1:
                case 9:
                case 19:
                    break;
                default:
                   g.DrawImage( main.AppData.resCombo_.img[icon]
				        , x_ + 3 + 10, y_ + 1 + off_y
				        );
                    break;
            }
		}

		public void Update()
		{
			Move();

			frame_ = ( frame_ + 1 ) % int.MaxValue;

			if( y_ >= 0 && ! makeEffectEmit_ ){
				// checkedComp_ is false on every held material only while the completion check
				// runs.
				makeEffectEmit_ = true;
				for( int i = 0; i < Sweets.GetInstance().haveMaterial_.Size(); ++i ){
					( (Material)Sweets.GetInstance().haveMaterial_.ElementAt( i )).checkedComp_ = false;
				}
				Material mat = (Material)Sweets.GetInstance().haveMaterial_.ElementAt( Sweets.GetInstance().haveMaterial_.Size() - 1 );
				int comp = Sweets.GetInstance().CheckTargetDecolateComp( true, false, mat, iconId_ );
				for( int i = 0; i < Sweets.GetInstance().haveMaterial_.Size(); ++i ){
					( (Material)Sweets.GetInstance().haveMaterial_.ElementAt( i )).checkedComp_ = true;
				}

				if( comp > 0 ){
					int seId = 11;
					// A higher completion picks a later effect: 30 gives 13, and 40 gives 14.
					if( comp >= 36 ){
						seId = 14;
					} else if( comp >= 24 ){
						seId = 13;
					} else if( comp >= 12 ){
						seId = 12;
					} else if( comp > 0 ){
						seId = 11;
					}
					
					main.AppData.GetInstance().PlaySe(seId );
				}

                form.MakingForm.comboAmountNow_++;
            }
		}

		public void Move()
		{
			// Move sees frame_ before Update increments it, so for id 0: frames 1-6 drop, 7-34
			// hold, and from 35 it rises 5 per frame and is marked gone.
			if( frame_ > 30 * id_ + 6 + 28 ){
				y_ -= vy_;
				exist_ = false;
			}
			if( frame_ > 30 * id_ + 6 ){
			} else if( frame_ > 30 * id_ ){
				y_ += vy_;
			}
			if( y_ < -200 ){
				y_ = -200;
			}
		}
	}
}
