/*
 * Holds a grid position and an optional chip model with a frame for one building, looking models
 * up by index in the shared application data.
 */
using UnityEngine;

using main;
using data;

namespace game {
	public class Building {
        /// <summary>
        /// Shared by all instances and filled by the first Init call.
        /// </summary>
        static AppData apdat_;
        static ChipModel[] chipModels_;

        public string name_;
        public ChipModel model_;
        int frame_;
        public int xi_, yi_;

		public Building() {
            Init( 0, 0 );
		}

        public Building( int xi, int yi ) {
            Init( xi, yi );
        }

        void Init( int xi, int yi ) {
            if ( apdat_ == null ) {
                apdat_ = AppData.GetInstance();
                chipModels_ = apdat_.chipModels_;
            }

            xi_ = xi;
            yi_ = yi;
        }
        
        public void SetModelId( int id, int frame ) {
            ChipModel model;

            // An id of -1 clears the model; any other id indexes the shared model array directly.
            if ( id == -1 ) {
                model = null;
            }
            else {
                model = apdat_.chipModels_[ id ];
            }

            // Both the model and the frame must match for the update to be skipped.
            if ( model == model_ && frame == frame_ )
                return;

            model_ = model;
            frame_ = frame;
        }

        public ChipModel GetModel() {
            return model_;
        }
	}
}
