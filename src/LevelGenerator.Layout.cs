/*
 * Builds the level grid and sets where the view starts. Start allocates CellTypes and Belts and
 * fills them with 1, then either copies a stored map (LoadFixedLayout) or carves a random one
 * (GenerateLayout). Both of those methods index these arrays, so they must run after Start has
 * allocated them. Generation carves open 0 cells, grows side branches, then stamps an entrance,
 * items and other cell codes. Both paths end by moving this object to a start cell and copying
 * that position into pyidou, myitigime and FingertipDrag. iriguti is a separate step that
 * duplicates the gadget entry whose value is 105 inside the Gadget static arrays.
 */
using UnityEngine;

public partial class LevelGenerator : MonoBehaviour {
	public virtual void Start (){
		int i=0;
		int j=0;
		MakeMaps();
		// Both grids are (Width+1) by (tatehaba+1), so code can read index Width or tatehaba
		// without leaving the array.
		CellTypes=new int[Width+1][];
		Belts=new int[Width+1][];
		for(;i<Width+1;i++){
			CellTypes[i]=new int[tatehaba+1];
			Belts[i]=new int[tatehaba+1];
			j=0;
			for(;j<tatehaba+1;j++){
				CellTypes[i][j]=1;
				Belts[i][j]=1;
			}
		}
		// Area 0 or 101, any nonzero wakaremiti, or rasuto 1 selects a stored map; every other
		// case is carved at random.
		if(Gadget.eria==0 || Gadget.eria==101 || wakaremiti>0 || rasuto==1)LoadFixedLayout();
		else GenerateLayout();
	}
	public virtual void iriguti (){
		int i=0;
		int slot=0;
		int exitIndex=0;
		int found=0;
		// Later assignments overwrite earlier ones, so slot ends as the lowest index in 0..29
		// whose value is 0. If none of those slots is 0, slot stays 0.
		if(Gadget.GadgetSlot1[29]==0)slot=29;
		if(Gadget.GadgetSlot1[28]==0)slot=28;
		if(Gadget.GadgetSlot1[27]==0)slot=27;
		if(Gadget.GadgetSlot1[26]==0)slot=26;
		if(Gadget.GadgetSlot1[25]==0)slot=25;
		if(Gadget.GadgetSlot1[24]==0)slot=24;
		if(Gadget.GadgetSlot1[23]==0)slot=23;
		if(Gadget.GadgetSlot1[22]==0)slot=22;
		if(Gadget.GadgetSlot1[21]==0)slot=21;
		if(Gadget.GadgetSlot1[20]==0)slot=20;
		if(Gadget.GadgetSlot1[19]==0)slot=19;
		if(Gadget.GadgetSlot1[18]==0)slot=18;
		if(Gadget.GadgetSlot1[17]==0)slot=17;
		if(Gadget.GadgetSlot1[16]==0)slot=16;
		if(Gadget.GadgetSlot1[15]==0)slot=15;
		if(Gadget.GadgetSlot1[14]==0)slot=14;
		if(Gadget.GadgetSlot1[13]==0)slot=13;
		if(Gadget.GadgetSlot1[12]==0)slot=12;
		if(Gadget.GadgetSlot1[11]==0)slot=11;
		if(Gadget.GadgetSlot1[10]==0)slot=10;
		if(Gadget.GadgetSlot1[9]==0)slot=9;
		if(Gadget.GadgetSlot1[8]==0)slot=8;
		if(Gadget.GadgetSlot1[7]==0)slot=7;
		if(Gadget.GadgetSlot1[6]==0)slot=6;
		if(Gadget.GadgetSlot1[5]==0)slot=5;
		if(Gadget.GadgetSlot1[4]==0)slot=4;
		if(Gadget.GadgetSlot1[3]==0)slot=3;
		if(Gadget.GadgetSlot1[2]==0)slot=2;
		if(Gadget.GadgetSlot1[1]==0)slot=1;
		if(Gadget.GadgetSlot1[0]==0)slot=0;
		// The copy target is one past the first empty slot. Example: if slots 0..4 are filled and
		// slot 5 is 0, the target is 6.
		slot++;
		i=0;
		for(;i<40;i++){//出口をいれる
			// No break here, so when several slots hold 105 the last one, up to index 39, is used.
			if(Gadget.GadgetSlot1[i]==105){
				exitIndex=i;
				found=1;
			}
		}
		if(found==1){
			// Every per-gadget array is copied from exitIndex to slot. The source entry is left as
			// it was.
			Gadget.gajye_namae[slot]=Gadget.gajye_namae[exitIndex];Gadget.gajye_sugata[slot]=Gadget.gajye_sugata[exitIndex];
			Gadget.gajye_setumei[slot]=Gadget.gajye_setumei[exitIndex];Gadget.gajye_nawa[slot]=Gadget.gajye_nawa[exitIndex];
			Gadget.GadgetSlot1[slot]=Gadget.GadgetSlot1[exitIndex];Gadget.GadgetLinks[slot]=Gadget.GadgetLinks[exitIndex];
			Gadget.GadgetPower[slot]=Gadget.GadgetPower[exitIndex];Gadget.GadgetPower2[slot]=Gadget.GadgetPower2[exitIndex];
			Gadget.gajye_cost[slot]=Gadget.gajye_cost[exitIndex];Gadget.GadgetLines[slot]=Gadget.GadgetLines[exitIndex];
			Gadget.gajye_idou[slot]=Gadget.gajye_idou[exitIndex];
		}
	}
	public virtual void GenerateLayout (){
		FixedCount=0;
		int i=0;
		int j=0;
		int roll=0;
		int pick=0;
		int segment=0;
		int placed=0;
		int dir=0;
		int steps=0;
		int cellX=0;
		int cellY=0;
		int counter=0;
		int startX=0;
		int startY=0;
		int mark1X=0;
		int mark1Y=0;
		int mark2X=0;
		int mark2Y=0;
		int mark3X=0;
		int mark3Y=0;
		int mark4X=0;
		int mark4Y=0;
		int mode=0;
		// The walker starts at least 2 cells in from each edge. Unity's int Random.Range excludes
		// its upper bound, so mode is 0, 1 or 2.
		cellX=Random.Range(2,Width-2);
		cellY=Random.Range(2,tatehaba-2);
		mikan=0;
		startX=cellX;
		startY=cellY;
		mark1X=cellX;
		mark1Y=cellY;
		mark2X=cellX;
		mark2Y=cellY;
		mark3X=cellX;
		mark3Y=cellY;
		mark4X=cellX;
		mark4Y=cellY;
		dir=Random.Range(0,3);
		steps=Random.Range(1,3);
		mode=Random.Range(0,3);
		if(mode==0){
			i=0;
			// Mode 0 is a random walk of 80 steps. Hitting a clamp pushes the walker back inside
			// and turns it to the next direction. Every second step a waypoint is saved (steps 2,
			// 4, 6 and 8 of each cycle of ten). When its step count runs out, the walker may jump
			// back to the start or to one of those waypoints.
			for(;i<80;i++){
				CellTypes[cellX][cellY]=0;
				if(dir==0 && cellX<Width-1)cellX++;
				if(dir==1 && cellX>2)cellX--;
				if(dir==2 && cellY<tatehaba-1)cellY++;
				if(dir==3 && cellY>2)cellY--;
				if(dir>3)dir=0;
				if(cellX>Width-2){cellX=Width-2;dir++;}
				if(cellY>tatehaba-2){cellY=tatehaba-2;dir++;}
				if(cellX<2){cellX=2;dir++;}
				if(cellY<2){cellY=2;dir++;}
				counter++;
				if(counter==2){mark1X=cellX;mark1Y=cellY;}
				if(counter==4){mark2X=cellX;mark2Y=cellY;}
				if(counter==6){mark3X=cellX;mark3Y=cellY;}
				if(counter==8){mark4X=cellX;mark4Y=cellY;}
				if(counter==10)counter=0;
				steps--;
				if(steps<1){
					// A roll of 0 keeps the current position, and 1 to 5 jump to a saved point.
					// The new dir is 0..2, so dir 3 only comes from an edge bump.
					roll=Random.Range(0,6);
					if(roll==1){cellX=startX;cellY=startY;}
					if(roll==2){cellX=mark1X;cellY=mark1Y;}
					if(roll==3){cellX=mark2X;cellY=mark2Y;}
					if(roll==4){cellX=mark3X;cellY=mark3Y;}
					if(roll==5){cellX=mark4X;cellY=mark4Y;}
					dir=Random.Range(0,3);
					steps=Random.Range(2,4);
				}
			}
		}
		if(mode==1){
			// The upper bound is exclusive, so segment is always 3. Six legs of 3 cells trace a
			// loop. Example: starting at (5,5), the path runs +x to (8,5), +y twice to (8,11), -x
			// to (5,11), then -y twice back to (5,5), unless a clamp cuts a leg short.
			segment=Random.Range(3,4);
			dir=0;
			i=0;
			while(i<6){
				j=0;
				for(;j<segment;j++){
					// Each cell is cleared before the move, so the cell where the last leg stops
					// stays solid.
					CellTypes[cellX][cellY]=0;
					if(dir==0 && cellX<Width-2)cellX++;
					if(dir==1 && cellY<tatehaba-2)cellY++;
					if(dir==2 && cellY<tatehaba-2)cellY++;
					if(dir==3 && cellX>2)cellX--;
					if(dir==4 && cellY>2)cellY--;
					if(dir==5 && cellY>2)cellY--;
				}
				i++;
				dir++;
			}
		}
		// Mode 2 walks 80 steps in straight runs of 3 to 11 cells, clearing each cell before it
		// leaves it.
		if(mode==2){//迷わせ
			dir=Random.Range(0,4);
			steps=Random.Range(3,12);
			i=0;
			CellTypes[cellX][cellY]=0;
			for(;i<80;i++){
				if(dir==4)dir=0;
				if(dir==3 && cellX>2){CellTypes[cellX][cellY]=0;cellX--;}
				if(dir==2 && cellY>2){CellTypes[cellX][cellY]=0;cellY--;}
				if(dir==1 && cellX<Width-2){CellTypes[cellX][cellY]=0;cellX++;}
				if(dir==0 && cellY<tatehaba-2){CellTypes[cellX][cellY]=0;cellY++;}
				steps--;
				if(steps<1){
					dir=Random.Range(0,4);
					steps=Random.Range(3,12);
				}
				// Near an edge the direction advances by one. A value of 4 wraps to 0 at the top
				// of the next pass.
				if(dir==3 && cellX<3)dir=4;
				if(dir==2 && cellY<3)dir=3;
				if(dir==1 && cellX>Width-3)dir=2;
				if(dir==0 && cellY>tatehaba-3)dir=1;
			}
		}
		cellX=Random.Range(3,Width-2);
		cellY=Random.Range(3,tatehaba-2);
		dir=Random.Range(0,3);
		steps=Random.Range(2,6);
		i=0;
		// This loop grows branches off cells that are already open. A step is taken only when the
		// current cell is 0 and the cell ahead, plus its neighbours, are all still 1. That keeps a
		// new corridor from touching an older one from the side.
		for(;i<700;i++){
			// The direction is re-rolled on every pass, so steps only sets how long the walker
			// stays in place before it relocates.
			dir=Random.Range(0,4);
			if(cellX>Width-2){cellX=Width-2;dir=Random.Range(0,4);steps--;}
			if(cellY>tatehaba-2){cellY=tatehaba-2;dir=Random.Range(0,4);steps--;}
			if(cellX<2){cellX=2;dir=Random.Range(0,4);steps--;}
			if(cellY<2){cellY=2;dir=Random.Range(0,4);steps--;}
			if(dir==1 && cellY<tatehaba-2 && cellX<Width-2 && cellY>2 && cellX>2 && CellTypes[cellX-1][cellY+1]==1 && CellTypes[cellX-1][cellY+2]==1 && CellTypes[cellX][cellY]==0 && CellTypes[cellX][cellY+1]==1 && CellTypes[cellX][cellY+2]==1 && CellTypes[cellX+1][cellY+1]==1 && CellTypes[cellX+1][cellY+2]==1){CellTypes[cellX][cellY+1]=0;cellY++;}
			if(dir==2 && cellY<tatehaba-2 && cellX<Width-2 && cellY>2 && cellX>2 && CellTypes[cellX-1][cellY-1]==1 && CellTypes[cellX-1][cellY-2]==1 && CellTypes[cellX][cellY]==0 && CellTypes[cellX][cellY-1]==1 && CellTypes[cellX][cellY-2]==1 && CellTypes[cellX+1][cellY-1]==1 && CellTypes[cellX+1][cellY-2]==1){CellTypes[cellX][cellY-1]=0;cellY--;}
			if(dir==3 && cellY<tatehaba-2 && cellX<Width-2 && cellY>2 && cellX>2 && CellTypes[cellX][cellY]==0 && CellTypes[cellX-1][cellY]==1 && CellTypes[cellX-2][cellY]==1 && CellTypes[cellX-1][cellY-1]==1 && CellTypes[cellX-1][cellY+1]==1){CellTypes[cellX-1][cellY]=0;cellX--;}
			if(dir==0 && cellY<tatehaba-2 && cellX<Width-2 && cellY>2 && cellX>2 && CellTypes[cellX][cellY]==0 && CellTypes[cellX+1][cellY]==1 && CellTypes[cellX+2][cellY]==1 && CellTypes[cellX+1][cellY-1]==1 && CellTypes[cellX+1][cellY+1]==1){CellTypes[cellX+1][cellY]=0;cellX++;}
			// Standing on a solid interior cell forces an immediate relocation below.
			if(cellY<tatehaba-2 && cellX<Width-2 && cellY>2 && cellX>2 && CellTypes[cellX][cellY]!=0)steps=0;
			if(cellX>Width){cellX=Width;dir=Random.Range(0,3);steps--;}
			if(cellY>tatehaba){cellY=tatehaba;dir=Random.Range(0,3);steps--;}
			if(cellX<2){cellX=2;dir=Random.Range(0,3);steps--;}
			if(cellY<2){cellY=2;dir=Random.Range(0,3);steps--;}
			steps--;
			if(steps<1){
				steps=Random.Range(2,4);
				dir=Random.Range(0,4);
				// After relocating, the walker will move only if it happened to land on an open
				// cell.
				cellX=Random.Range(2,Width-2);
				cellY=Random.Range(2,tatehaba-2);
			}
		}
		i=0;
		for(;i<Width;i++){//下端
			j=0;
			for(;j<tatehaba+1;j++){
				// The inner loop acts only at j==tatehaba, so each column gets one write: row
				// tatehaba-1 is reset to 1.
				if(j==tatehaba)CellTypes[i][j-1]=1;
			}
		}
		i=2;
		ItemCount=0;
		for(;i<Width;i++){//コンセント
			j=2;
			for(;j<tatehaba-2;j++){
				roll=Random.Range(0,3);
				// Only columns 2..7 get items. Each solid cell has a 1 in 3 chance of becoming 7
				// and a 1 in 3 chance of becoming 9, with at most 30 in total. A cell set to 7 no
				// longer matches the test for 9.
				if(CellTypes[i][j]==1 && i<8 && roll==1 && ItemCount<30){CellTypes[i][j]=7;ItemCount++;}
				if(CellTypes[i][j]==1 && i<8 && roll==2 && ItemCount<30){CellTypes[i][j]=9;ItemCount++;}
			}
		}
		dir=Random.Range(0,4);
		i=0;
		for(;i<Width;i++){//入り口確保
			j=0;
			for(;j<tatehaba;j++){
				// The last usable column is resolidified before the entrance search.
				if(i==Width-1)CellTypes[i][j]=1;
			}
		}
		// Each dir scans from a different corner. The first solid cell that is open only on its
		// i-1 side and solid at i+1, j-1 and j+1 becomes 2, and placed stops any further matches.
		if(dir==0){
			i=0;
			for(;i<Width;i++){
				j=0;
				for(;j<tatehaba;j++){
					if(i>1 && i<Width-1 && j>1 && j<tatehaba-1 && placed==0 && CellTypes[i-1][j]==0 && CellTypes[i][j]==1 && CellTypes[i+1][j]==1 && CellTypes[i][j-1]==1 && CellTypes[i][j+1]==1){CellTypes[i][j]=2;placed=1;}
				}
			}
		}
		if(dir==1){
			i=Width;
			for(;i>0;i--){
				j=0;
				for(;j<tatehaba;j++){
					if(i>1 && i<Width-1 && j>1 && j<tatehaba-1 && placed==0 && CellTypes[i-1][j]==0 && CellTypes[i][j]==1 && CellTypes[i+1][j]==1 && CellTypes[i][j-1]==1 && CellTypes[i][j+1]==1){CellTypes[i][j]=2;placed=1;}
				}
			}
		}
		if(dir==2){
			i=Width;
			for(;i>0;i--){
				j=tatehaba;
				for(;j>0;j--){
					if(i>1 && i<Width-1 && j>1 && j<tatehaba-1 && placed==0 && CellTypes[i-1][j]==0 && CellTypes[i][j]==1 && CellTypes[i+1][j]==1 && CellTypes[i][j-1]==1 && CellTypes[i][j+1]==1){CellTypes[i][j]=2;placed=1;}
				}
			}
		}
		if(dir==3){
			i=0;
			for(;i<Width;i++){
				j=tatehaba;
				for(;j>0;j--){
					if(i>1 && i<Width-1 && j>1 && j<tatehaba-1 && placed==0 && CellTypes[i-1][j]==0 && CellTypes[i][j]==1 && CellTypes[i+1][j]==1 && CellTypes[i][j-1]==1 && CellTypes[i][j+1]==1){CellTypes[i][j]=2;placed=1;}
				}
			}
		}
		// The fallback scans with no interior bounds and drops the j+1 check, so it accepts more
		// cells.
		if(placed==0){
			i=Width;
			for(;i>0;i--){
				j=0;
				for(;j<tatehaba;j++){
					if(CellTypes[i-1][j]==0 && CellTypes[i][j]==1 && CellTypes[i+1][j]==1 && CellTypes[i][j-1]==1 && placed==0){CellTypes[i][j]=2;placed=1;}
				}
			}
		}
		i=0;
		for(;i<Width;i++){
			j=0;
			for(;j<tatehaba;j++){
				roll=Random.Range(0,28);
				// Each open cell has a 1 in 28 chance to become -1 with Belts set to 2.
				if(CellTypes[i][j]==0 && roll==0){Belts[i][j]=2;CellTypes[i][j]=-1;}
			}
		}
		i=1;
		for(;i<Width-1;i++){
			j=1;
			for(;j<tatehaba-1;j++){
				// One roll per cell, and each value checks one side. A cell becomes 6 only if the
				// side matching its roll (j-1, i-1, j+1 or i+1) is solid, a 1 in 18 chance per
				// solid side.
				roll=Random.Range(0,18);
				if(CellTypes[i][j-1]==1 && CellTypes[i][j]==0 && roll==0)CellTypes[i][j]=6;
				if(CellTypes[i-1][j]==1 && CellTypes[i][j]==0 && roll==1)CellTypes[i][j]=6;
				if(CellTypes[i][j]==0 && CellTypes[i][j+1]==1 && roll==2)CellTypes[i][j]=6;
				if(CellTypes[i][j]==0 && CellTypes[i+1][j]==1 && roll==3)CellTypes[i][j]=6;
			}
		}
		// Nothing breaks out of these scans, so the start is the last open cell with Belts 1 in
		// the chosen scan order. With roll 0 that is the match with the largest i, then the
		// largest j.
		roll=Random.Range(0,4);
		if(roll==0){
			i=0;
			for(;i<Width;i++){
				j=0;
				for(;j<tatehaba;j++){
					if(CellTypes[i][j]==0 && Belts[i][j]==1){cellY=j;cellX=i;kime=1;}
				}
			}
		}
		if(roll==1){
			i=Width;
			for(;i>0;i--){
				j=0;
				for(;j<tatehaba;j++){
					if(CellTypes[i][j]==0 && Belts[i][j]==1){cellY=j;cellX=i;kime=1;}
				}
			}
		}
		if(roll==2){
			i=Width;
			for(;i>0;i--){
				j=tatehaba;
				for(;j>0;j--){
					if(CellTypes[i][j]==0 && Belts[i][j]==1){cellY=j;cellX=i;kime=1;}
				}
			}
		}
		if(roll==3){
			i=0;
			for(;i<Width;i++){
				j=tatehaba;
				for(;j>0;j--){
					if(CellTypes[i][j]==0 && Belts[i][j]==1){cellY=j;cellX=i;kime=1;}
				}
			}
		}
		// Each open cell then overrides the start with chance 1/(roll-1), where roll is 10..199.
		// If no cell matches at all, kime and the carving position are left unchanged.
		roll=Random.Range(10,200);
		i=0;
		for(;i<Width;i++){
			j=0;
			for(;j<tatehaba;j++){
				pick=Random.Range(1,roll);
				if(CellTypes[i][j]==0 && pick==1 && Belts[i][j]==1){cellY=j;cellX=i;kime=1;}
			}
		}
		Gadget.ScreenFlag=kime;
		// The grid row index j becomes world x and the column index i becomes world y. Each cell
		// is box units apart.
		transform.position=new Vector3(cellY*box-6,cellX*box-6.5f,-100);
		pyidou.TargetX=transform.position.x;
		pyidou.TargetY=transform.position.y;
		myitigime.TargetX=transform.position.x;
		myitigime.TargetY=transform.position.y;
		FingertipDrag.LastMouseX=transform.position.x;
		FingertipDrag.LastMouseY=transform.position.y;
		FingertipDrag.SnapPending=1;
		pyidou.SnapPending=1;
	}
	
	
	public virtual void LoadFixedLayout (){
		// FixedCount is 1 for stored maps and 0 for generated ones.
		FixedCount=1;
		int i=0;
		int j=0;
		int startRow=0;
		int startCol=0;
		// Rank and RollRight are each 1..8 and select among the stored map variants.
		Rank=Random.Range(1,9);
		RollRight=Random.Range(1,9);
		i=0;
		for(;i<Width;i++){
			j=0;
			for(;j<tatehaba+1;j++){
				// Assignments apply in order, and a later match overwrites an earlier one. A cell
				// that no condition matches keeps 1.
				if(Gadget.eria==101)CellTypes[i][j]=tesmap[i][j];//テストマップ 改変可能
				if(rasuto==1)CellTypes[i][j]=rasutomap[i][j];//落下マップ
				if(rasuto==0){
					if(Gadget.eria==0 && Gadget.kaisou==1)CellTypes[i][j]=mapmati[i][j];
					if(Gadget.eria==0 && Gadget.kaisou==2)CellTypes[i][j]=mapmati2[i][j];
					if(Gadget.eria==0 && Gadget.kaisou==3)CellTypes[i][j]=mapmati3[i][j];
					if(Gadget.eria==0 && Gadget.kaisou==4)CellTypes[i][j]=mapmati4[i][j];
					if(Gadget.eria==0 && Gadget.kaisou==5)CellTypes[i][j]=mapmati5[i][j];
					if(Gadget.eria==0 && Gadget.kaisou==6)CellTypes[i][j]=mapmati6[i][j];
					if(Gadget.eria==0 && Gadget.kaisou==7)CellTypes[i][j]=mapmati7[i][j];
					if(Gadget.eria==0 && Gadget.kaisou==8)CellTypes[i][j]=mapmati8[i][j];
					if(Gadget.eria==0 && Gadget.kaisou==9)CellTypes[i][j]=mapmati9[i][j];
					if(Gadget.eria==0 && Gadget.kaisou==10)CellTypes[i][j]=mapmati10[i][j];
					if(Gadget.eria==0 && Gadget.kaisou==21)CellTypes[i][j]=pazumap01[i][j];
					if(Gadget.eria==0 && Gadget.kaisou==22)CellTypes[i][j]=pazumap02[i][j];
					if(Gadget.eria==0 && Gadget.kaisou==23)CellTypes[i][j]=pazumap03[i][j];
					if(Gadget.eria==0 && Gadget.kaisou==24)CellTypes[i][j]=pazumap04[i][j];
					if(Gadget.eria==0 && Gadget.kaisou==25)CellTypes[i][j]=pazumap05[i][j];
					if(Gadget.eria==0 && Gadget.kaisou==26)CellTypes[i][j]=pazumap06[i][j];
					if(Gadget.eria==0 && Gadget.kaisou==27)CellTypes[i][j]=pazumap07[i][j];
					if(Gadget.eria==0 && Gadget.kaisou==28)CellTypes[i][j]=pazumap08[i][j];
					if(Gadget.eria==0 && Gadget.kaisou==29)CellTypes[i][j]=pazumap09[i][j];
					if(Gadget.eria==0 && Gadget.kaisou==30)CellTypes[i][j]=pazumap10[i][j];
					if(Gadget.eria==0 && Gadget.kaisou==41)CellTypes[i][j]=pazumap11[i][j];
					// The halves below and above j 15 come from separate rolls, so the two halves
					// can come from different maps.
					if(Gadget.eria==100 && wakaremiti==1 && j<15){
						if(Rank==1)CellTypes[i][j]=stitenmap1[i][j];//西店の分岐
						if(Rank==2)CellTypes[i][j]=stitenmap2[i][j];
						if(Rank==3)CellTypes[i][j]=stitenmap3[i][j];
						if(Rank==4)CellTypes[i][j]=stitenmap4[i][j];
						if(Rank==5)CellTypes[i][j]=stitenmap5[i][j];
						if(Rank==6)CellTypes[i][j]=stitenmap6[i][j];
						if(Rank==7)CellTypes[i][j]=stitenmap7[i][j];
						if(Rank==8)CellTypes[i][j]=stitenmap8[i][j];
					}
					if(Gadget.eria==100 && wakaremiti==1 && j>14){
						if(RollRight==1)CellTypes[i][j]=stitenmap1[i][j];
						if(RollRight==2)CellTypes[i][j]=stitenmap2[i][j];
						if(RollRight==3)CellTypes[i][j]=stitenmap3[i][j];
						if(RollRight==4)CellTypes[i][j]=stitenmap4[i][j];
						if(RollRight==5)CellTypes[i][j]=stitenmap5[i][j];
						if(RollRight==6)CellTypes[i][j]=stitenmap6[i][j];
						if(RollRight==7)CellTypes[i][j]=stitenmap7[i][j];
						if(RollRight==8)CellTypes[i][j]=stitenmap8[i][j];
					}
					if(Gadget.eria==100 && wakaremiti==2){
						if(Rank==1)CellTypes[i][j]=sirenmap1[i][j];//四井の分岐
						if(Rank==2)CellTypes[i][j]=sirenmap2[i][j];
						if(Rank==3)CellTypes[i][j]=sirenmap3[i][j];
						if(Rank==4)CellTypes[i][j]=sirenmap4[i][j];
						if(Rank==5)CellTypes[i][j]=sirenmap5[i][j];
						if(Rank==6)CellTypes[i][j]=sirenmap6[i][j];
						if(Rank==7)CellTypes[i][j]=sirenmap7[i][j];
						if(Rank==8)CellTypes[i][j]=sirenmap8[i][j];
					}
				}
				// Cell code 12 marks the start and is cleared to 0. If several cells hold 12 the
				// last one wins, and if none does the start stays at (0,0).
				if(CellTypes[i][j]==12){
					startRow=i;startCol=j;CellTypes[i][j]=0;
				}//お迎えマスを探す
			}
		}
		i=0;
		for(;i<Width;i++){
			j=0;
			for(;j<tatehaba;j++){
				// RandomRoll is 0..14. Eleven values turn a 33 into one of the codes 21 to 32 and
				// set Belts to 2. Rolls 0, 5, 13 and 14 leave the cell at 33.
				RandomRoll=Random.Range(0,15);
				if(CellTypes[i][j]==33 && RandomRoll==12){Belts[i][j]=2;CellTypes[i][j]=32;}
				if(CellTypes[i][j]==33 && RandomRoll==1){Belts[i][j]=2;CellTypes[i][j]=31;}
				if(CellTypes[i][j]==33 && RandomRoll==2){Belts[i][j]=2;CellTypes[i][j]=30;}
				if(CellTypes[i][j]==33 && RandomRoll==3){Belts[i][j]=2;CellTypes[i][j]=29;}
				if(CellTypes[i][j]==33 && RandomRoll==4){Belts[i][j]=2;CellTypes[i][j]=28;}
				if(CellTypes[i][j]==33 && RandomRoll==6){Belts[i][j]=2;CellTypes[i][j]=26;}
				if(CellTypes[i][j]==33 && RandomRoll==7){Belts[i][j]=2;CellTypes[i][j]=25;}
				if(CellTypes[i][j]==33 && RandomRoll==8){Belts[i][j]=2;CellTypes[i][j]=24;}
				if(CellTypes[i][j]==33 && RandomRoll==9){Belts[i][j]=2;CellTypes[i][j]=23;}
				if(CellTypes[i][j]==33 && RandomRoll==10){Belts[i][j]=2;CellTypes[i][j]=22;}
				if(CellTypes[i][j]==33 && RandomRoll==11){Belts[i][j]=2;CellTypes[i][j]=21;}
			}
		}
		// Same mapping as in GenerateLayout: startCol gives world x and startRow gives world y.
		transform.position=new Vector3(startCol*box-6,startRow*box-6.5f,-100);
		pyidou.TargetX=transform.position.x;
		pyidou.TargetY=transform.position.y;
		myitigime.TargetX=transform.position.x;
		myitigime.TargetY=transform.position.y;
		FingertipDrag.LastMouseX=transform.position.x;
		FingertipDrag.LastMouseY=transform.position.y;
		FingertipDrag.SnapPending=1;
		pyidou.SnapPending=1;
	}
}
