/*
 * Tracks one judge's position, facing, kind and animation state; ChangeState sets the state, and
 * each Update call advances frame_ and recomputes sebId_ from id_ and state_.
 */
namespace data
{
	public class Judge
	{
		public const int ID_MAN = 0;

		public const int ID_WOMAN = 1;

		public const int ID_CHILD = 2;

		public const int ID_CHIYOKO = 3;

		public const int STATE_STAND = 0;

		public const int STATE_HAPPY = 1;

		public const int STATE_CLAP = 2;

		public int x_;

		public int y_;

		public int state_;

		public int dir_;

		public int frame_;

		public int id_;

		public int sebId_;

		public Judge()
		{
			this.x_ = 0;
			this.y_ = 0;
			this.state_ = 0;
			this.dir_ = 0;
			this.frame_ = 0;
			this.id_ = 0;
		}

		public Judge(int x, int y, int id, int dir)
		{
			this.x_ = x;
			this.y_ = y;
			this.id_ = id;
			this.dir_ = dir;
			this.state_ = 0;
			this.sebId_ = 0;
			this.frame_ = 0;
		}

		public void Update()
		{
			this.frame_++;
			this.ChangeSebId();
		}

		/// <summary>
		/// Kinds 0 and 1 map STATE_STAND to 0 or 1 and STATE_CLAP to 4 or 5; kinds 2 and 3 map only
		/// STATE_STAND, to 2 or 3; other pairs keep sebId_.
		/// </summary>
		private void ChangeSebId()
		{
			switch (this.id_)
			{
				case 0:
					if (this.state_ == 0)
					{
						this.sebId_ = 0;
					}
					if (this.state_ == 2)
					{
						this.sebId_ = 4;
					}
					break;
				case 1:
					if (this.state_ == 0)
					{
						this.sebId_ = 1;
					}
					if (this.state_ == 2)
					{
						this.sebId_ = 5;
					}
					break;
				case 2:
					if (this.state_ == 0)
					{
						this.sebId_ = 2;
					}
					break;
				case 3:
					if (this.state_ == 0)
					{
						this.sebId_ = 3;
					}
					break;
				default:
					return;
			}
		}

		public void ChangeState(int state)
		{
			// Restarts frame_ so the count measures time within the new state.
			this.frame_ = 0;
			this.state_ = state;
		}

		public void Reset()
		{
			// Unlike ChangeState, this keeps frame_ running.
			this.state_ = 0;
		}
	}
}
