/*
 * Spawns up to four birds in numbered slots and moves each one every frame through three phases:
 * an entry run from PuntoPartida, a bouncing wander inside fixed y and z bands, and an exit run,
 * after which the same slot is filled again. Start picks a base speed from PlayerPrefs by map and
 * sub-level. Update launches the first four birds one after another, then for each live slot
 * either drops a bird flagged dead by MatarPato1 to MatarPato4 or advances it with MoverPato.
 * LanzarPato fills a slot with a bird chosen by map-weighted odds, gives it random speeds and
 * alternating directions, and may ask for a pickup drop. Per-slot state lives in numbered fields
 * that MoverPato, MatarPato and LanzarPato update through switches on the slot index.
 */
using UnityEngine;

public class LanzarPatos : MonoBehaviour {
	
	public AudioClip sonido;
	public AudioClip sonido2;
	
	/// <summary>
	/// Base speed read in Start. During the wander phase it is the x speed in units per second,
	/// while the entry and exit runs use a fixed 15 instead. It stays 0 when the map or sub-level
	/// falls outside the cases Start handles, or when the key is not stored.
	/// </summary>
	private float velocidad_pato;	
	
	/// <summary>
	/// Spawn point for every bird. Together with PosicionSalida1 it also sets the entry slope k_x.
	/// </summary>
	public GameObject PuntoPartida;
	/// <summary>
	/// The exit run ends, and the bird is destroyed, once its z is no longer above this object's z.
	/// </summary>
	public GameObject PuntoLlegada;
	/// <summary>
	/// The entry run lasts while the bird's z is below this object's z.
	/// </summary>
	public GameObject PosicionSalida1;
	/// <summary>
	/// A wandering bird switches to the exit run once its x is no longer greater than this object's
	/// x.
	/// </summary>
	public GameObject PosicionLlegada1;
	
	/// <summary>
	/// Prefabs instantiated by LanzarAveByProbabilidad, picked by odds that depend on the map.
	/// </summary>
	public GameObject ClassPato;
	public GameObject ClassLoro;
	public GameObject ClassTordo;
	public GameObject ClassFenix;
	
	public float volumen = 1;
		
	/// <summary>
	/// Falling speed in units per second, passed to MatarPato for a bird flagged as dead.
	/// </summary>
	private float vel_death = 9;
	private float duracion;
	
	/// <summary>
	/// True while the first four birds are still being launched one by one. After slot 4 it stays
	/// false, and Update then refills empty slots at once.
	/// </summary>
	private bool lanzadera = true;
	
	private GameObject objPato1;
	private GameObject objPato2;
	private GameObject objPato3;
	private GameObject objPato4;
	
	private float velocidad1 ;
	private float velocidad2 ;
	private float velocidad3 ;
	private float velocidad4 ;
	
	/// <summary>
	/// Start fills these from the base speed, but LanzarPato replaces each one with a random whole
	/// number from 2 to 6 before that slot's bird first moves.
	/// </summary>
	private float velocidad1_z;
	private float velocidad2_z;
	private float velocidad3_z;
	private float velocidad4_z;
	
	/// <summary>
	/// Likewise replaced by LanzarPato with 1 or 2 on each launch.
	/// </summary>
	private float velocidad1_y;
	private float velocidad2_y;
	private float velocidad3_y;
	private float velocidad4_y;
	
	/// <summary>
	/// Next slot to launch during the staggered start. It stops at 4 because lanzadera is cleared
	/// there instead of n being raised.
	/// </summary>
	private int n = 1;
	
	/// <summary>
	/// Ratio of x travel to z travel on the entry run, set once in Start.
	/// </summary>
	private float k_x;
	/// <summary>
	/// Shared toggle: LanzarPato flips it on each launch and copies the result into the slot's own
	/// field, so successive launches alternate. Starting from 1, slots 1 to 4 at startup get -1, 1,
	/// -1, 1.
	/// </summary>
	private float direccion_z = 1;
	private float direccion_z1 = 1;
	private float direccion_z2 = 1;
	private float direccion_z3 = 1;
	private float direccion_z4 = 1;
	/// <summary>
	/// A wandering bird reverses its z direction when z reaches 25 or more, or falls to 4 or less.
	/// </summary>
	private float lim_sup_z = 25;
	private float lim_inf_z = 4;
	
	/// <summary>
	/// Same toggle scheme as direccion_z, for vertical movement.
	/// </summary>
	private float direccion_y = 1;
	private float direccion_y1 = 1;
	private float direccion_y2 = 1;
	private float direccion_y3 = 1;
	private float direccion_y4 = 1;
	/// <summary>
	/// Bounce band for y: the bird reverses at 15 or more and at 1 or less.
	/// </summary>
	private float lim_sup_y = 15;
	private float lim_inf_y = 1;
	
	/// <summary>
	/// MoverPato takes these flags by value. It writes lanzarN back through its slot switch, while
	/// the show and hide phases are worked out again each frame from the bird's position.
	/// </summary>
	private bool lanzar1;
	private bool mostrar1;
	private bool ocultar1;
	
	private bool lanzar2;
	private bool mostrar2;
	private bool ocultar2;
	
	private bool lanzar3;
	private bool mostrar3;
	private bool ocultar3;
	
	private bool lanzar4;
	private bool mostrar4;
	private bool ocultar4;
	
	/// <summary>
	/// Frames counted since the last staggered launch. A launch happens once it exceeds 85, so each
	/// bird appears 87 frames after the previous one, with no dependence on real time.
	/// </summary>
	private int count;
	
	/// <summary>
	/// Set by MatarPato1 to MatarPato4 and cleared by MatarPato when the fall ends. While a flag is
	/// set, Update drops that bird instead of flying it.
	/// </summary>
	private bool IsDeathPato1;
	private bool IsDeathPato2;
	private bool IsDeathPato3;
	private bool IsDeathPato4;
	
	/// <summary>
	/// Each of these is read from PlayerPrefs and defaults to 1 when its key is absent.
	/// </summary>
	private int nivel_parcial;
	private int nivel_mapa;
	
	/// <summary>
	/// Loads progress, picks the base speed and derives k_x. Unity runs it before the first Update,
	/// so all of this is ready before any bird is launched.
	/// </summary>
	void Start () {
		if(!PlayerPrefs.HasKey("nivel_parcial")){
			nivel_parcial = 1;
		}else{
			nivel_parcial = PlayerPrefs.GetInt("nivel_parcial");	
		}
		if(!PlayerPrefs.HasKey("nivel_mapa")){
			nivel_mapa = 1;
		}else{
			nivel_mapa = PlayerPrefs.GetInt("nivel_mapa");	
		}
		
		// The stored key is numbered (nivel_mapa - 1) * 10 + nivel_parcial, so map 2, sub-level 3
		// reads velocity_level13.
		switch(nivel_mapa){
			case 1:
				switch(nivel_parcial){
					case 1:
						// PlayerPrefs.GetFloat returns 0 for a missing key, which leaves birds
						// with no sideways motion while wandering.
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level1");
						break;
					case 2:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level2");
						break;
					case 3:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level3");
						break;
					case 4:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level4");
						break;
					case 5:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level5");
						break;
					case 6:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level6");
						break;
					case 7:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level7");
						break;
					case 8:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level8");
						break;
					case 9:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level9");
						break;
					case 10:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level10");
						break;					
				}	
				break;
			case 2:
				switch(nivel_parcial){
					case 1:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level11");
						break;
					case 2:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level12");
						break;
					case 3:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level13");
						break;
					case 4:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level14");
						break;
					case 5:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level15");
						break;
					case 6:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level16");
						break;
					case 7:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level17");
						break;
					case 8:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level18");
						break;
					case 9:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level19");
						break;
					case 10:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level20");
						break;					
				}
				break;
			case 3:
				switch(nivel_parcial){
					case 1:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level21");
						break;
					case 2:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level22");
						break;
					case 3:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level23");
						break;
					case 4:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level24");
						break;
					case 5:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level25");
						break;
					case 6:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level26");
						break;
					case 7:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level27");
						break;
					case 8:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level28");
						break;
					case 9:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level29");
						break;
					case 10:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level30");
						break;					
				}
				break;
			case 4:
				switch(nivel_parcial){
					case 1:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level31");
						break;
					case 2:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level32");
						break;
					case 3:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level33");
						break;
					case 4:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level34");
						break;
					case 5:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level35");
						break;
					case 6:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level36");
						break;
					case 7:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level37");
						break;
					case 8:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level38");
						break;
					case 9:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level39");
						break;
					case 10:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level40");
						break;					
				}
				break;
			case 5:
				switch(nivel_parcial){
					case 1:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level41");
						break;
					case 2:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level42");
						break;
					case 3:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level43");
						break;
					case 4:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level44");
						break;
					case 5:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level45");
						break;
					case 6:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level46");
						break;
					case 7:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level47");
						break;
					case 8:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level48");
						break;
					case 9:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level49");
						break;
					case 10:
						velocidad_pato = PlayerPrefs.GetFloat("velocity_level50");
						break;					
				}
				break;
		}
		
		velocidad1 = velocidad_pato;
		velocidad2 = velocidad_pato;
		velocidad3 = velocidad_pato;
		velocidad4 = velocidad_pato;
		
		velocidad1_z = velocidad_pato*3.5f;
		velocidad2_z = velocidad_pato*3.5f;
		velocidad3_z = velocidad_pato*3.5f;
		velocidad4_z = velocidad_pato*3.5f;
		
		velocidad1_y = velocidad_pato*3.5f;
		velocidad2_y = velocidad_pato*3.5f;
		velocidad3_y = velocidad_pato*3.5f;
		velocidad4_y = velocidad_pato*3.5f;

		// Slope of the entry line: the x change per unit of z between PuntoPartida and
		// PosicionSalida1, taken as an absolute value. If the points are 10 apart in x and 5 in z,
		// k_x is 2, and the bird moves 2 units to lower x for every unit forward. The two points
		// must differ in z.
		k_x = Mathf.Abs(((PosicionSalida1.transform.position).x-(PuntoPartida.transform.position).x)/((PosicionSalida1.transform.position).z-(PuntoPartida.transform.position).z));	
    }
    
    /// <summary>
    /// Works in three stages each frame, in this order: the staggered launch, the refill of empty
    /// slots once that sequence is over, and one movement step per live slot.
    /// </summary>
    void Update(){
    	    	
    	if(lanzadera){
    		if(count>85){
    			// Each case launches one slot and restarts the wait. Case 4 ends the sequence
    			// instead of advancing n.
    			switch(n){
    				case 1:
    					LanzarPato(1);
    					count=0;
    					n++;
    				break;
    				case 2:
    					LanzarPato(2);
    					count=0;
    					n++;
    				break;
    				case 3:
    					LanzarPato(3);
    					count=0;
    					n++;
    				break;
    				case 4:
    					LanzarPato(4);
    					count=0;
    					lanzadera=false;
    				break;
    			}
    		}else{
    			count++;
    		}	
    	}
    	
    	// Refills a slot whose bird was destroyed by something other than MoverPato or MatarPato.
    	if(!lanzadera){
	    	if(objPato1 == null){
	    		LanzarPato(1);
	    	}
	    	if(objPato2 == null){
	    		LanzarPato(2);
	    	}
	    	if(objPato3 == null){
	    		LanzarPato(3);
	    	}
	    	if(objPato4 == null){
	    		LanzarPato(4);
	    	}	
    	}

    	if(objPato1 != null){
    		// A dead bird falls, with the animator parameter "morir" set to 0.2 on every frame of
    		// the fall. A live bird flies.
    		if(IsDeathPato1){
    			objPato1.GetComponent<Animator>().SetFloat("morir", 0.2f);		
    			MatarPato(1,objPato1,vel_death);		    			
    		}else{
    			// The slot's direction and speeds are passed by value. MoverPato writes any change
    			// back to the numbered fields itself.
    			MoverPato(1,objPato1,lanzar1,mostrar1,ocultar1,velocidad_pato,direccion_z1,velocidad1_z,direccion_y1,velocidad1_y);
    		}		
    	}
    	 if(objPato2 != null){
    		if(IsDeathPato2){
    			objPato2.GetComponent<Animator>().SetFloat("morir", 0.2f);		
    			MatarPato(2,objPato2,vel_death);
    		}else{
    			MoverPato(2,objPato2,lanzar2,mostrar2,ocultar2,velocidad_pato,direccion_z2,velocidad2_z,direccion_y2,velocidad2_y);	
    		}		
    	}
    	 if(objPato3 != null){
    		if(IsDeathPato3){
    			objPato3.GetComponent<Animator>().SetFloat("morir", 0.2f);		
    			MatarPato(3,objPato3,vel_death);
    		}else{
    			MoverPato(3,objPato3,lanzar3,mostrar3,ocultar3,velocidad_pato,direccion_z3,velocidad3_z,direccion_y3,velocidad3_y);
    		}		
    	}
    	 if(objPato4 != null){
    		if(IsDeathPato4){
    			objPato4.GetComponent<Animator>().SetFloat("morir", 0.2f);		
    			MatarPato(4,objPato4,vel_death);		    			    			
    		}else{
    			MoverPato(4,objPato4,lanzar4,mostrar4,ocultar4,velocidad_pato,direccion_z4,velocidad4_z,direccion_y4,velocidad4_y);
    		}		
    	}
    }
  	
	/// <summary>
	/// Advances one bird by one frame, choosing its phase from its position. Entry runs while z is
	/// below PosicionSalida1 and the launch flag holds. Wander runs while x is above
	/// PosicionLlegada1. Exit runs while z is above PuntoLlegada.
	/// </summary>
	void MoverPato(int i, GameObject objPato, bool lanzar,bool mostrar,bool ocultar,float velocidad,float direccion_z, float velocidad_z, float direccion_y, float velocidad_y){
    	if(objPato != null){
	    	 
	    	// Entry run at a fixed 15 units per second along z, with x reduced by k_x times as
	    	// much, so the bird follows the line away from the spawn point.
	    	if((objPato.transform.position).z < (PosicionSalida1.transform.position).z && lanzar== true){
	    		velocidad=15;
	    		objPato.transform.position = new Vector3((objPato.transform.position).x-velocidad*Time.deltaTime*k_x,(objPato.transform.position).y,(objPato.transform.position).z+velocidad*Time.deltaTime);	
	    	}else{
	    		// Entry is over. Clearing the slot's launch flag keeps the entry run from resuming
	    		// for this bird, and mostrar allows the wander phase in this same frame.
	    		switch(i){
	    			case 1:
	    				lanzar1=false;
						break;
					case 2:
	    				lanzar2=false;
						break;
					case 3:
	    				lanzar3=false;
						break;
					case 4:
	    				lanzar4=false;
						break;						
	    		}    		    		
				mostrar=true;	
	    	}
	    	
	    	// Wander phase: the bird keeps moving toward lower x at the base speed while y and z
	    	// bounce inside their bands.
	    	if((objPato.transform.position).x > (PosicionLlegada1.transform.position).x && mostrar==true){
	    	
				// A z at or below lim_inf_z reverses the slot's z direction. The local copy is
				// updated too, so this frame's step and orientation use the new sign.
				if((objPato.transform.position).z>lim_inf_z){
					
				}else{
					switch(i){
						case 1:							
							direccion_z1 = direccion_z1*(-1);
							direccion_z = direccion_z1;
						break;
						case 2:
							direccion_z2 = direccion_z2*(-1);
							direccion_z = direccion_z2;
						break;
						case 3:
							direccion_z3 = direccion_z3*(-1);
							direccion_z = direccion_z3;
						break;
						case 4:
							direccion_z4 = direccion_z4*(-1);
							direccion_z = direccion_z4;
						break;						
					}					
				}
				
				if((objPato.transform.position).z<lim_sup_z){					
				}else{
					switch(i){
						case 1:
							direccion_z1 = direccion_z1*(-1);
							direccion_z = direccion_z1;
						break;
						case 2:
							direccion_z2 = direccion_z2*(-1);
							direccion_z = direccion_z2;
						break;
						case 3:
							direccion_z3 = direccion_z3*(-1);
							direccion_z = direccion_z3;
						break;
						case 4:
							direccion_z4 = direccion_z4*(-1);
							direccion_z = direccion_z4;
						break;						
					}					
				}
				// Same reversal for y at the lower edge of its band.
				if((objPato.transform.position).y>lim_inf_y){					
				}else{
					switch(i){
						case 1:							
							direccion_y1 = direccion_y1*(-1);
							direccion_y = direccion_y1;
						break;
						case 2:
							direccion_y2 = direccion_y2*(-1);
							direccion_y = direccion_y2;
						break;
						case 3:
							direccion_y3 = direccion_y3*(-1);
							direccion_y = direccion_y3;
						break;
						case 4:
							direccion_y4 = direccion_y4*(-1);
							direccion_y = direccion_y4;
						break;
					}					
				}
				if((objPato.transform.position).y<lim_sup_y){					
				}else{
					switch(i){
						case 1:
							direccion_y1 = direccion_y1*(-1);
							direccion_y = direccion_y1;
						break;
						case 2:
							direccion_y2 = direccion_y2*(-1);
							direccion_y = direccion_y2;
						break;
						case 3:
							direccion_y3 = direccion_y3*(-1);
							direccion_y = direccion_y3;
						break;
						case 4:
							direccion_y4 = direccion_y4*(-1);
							direccion_y = direccion_y4;
						break;
					}					
				}
				// The orientation is set before the step, from the directions left after any
				// reversal.
				Orientacion(direccion_z, direccion_y, objPato);
				// With base speed 4, z speed 5, z direction -1 and a 0.02 s frame, x drops by 0.08
				// and z by 0.1.
				objPato.transform.position = new Vector3((objPato.transform.position).x-velocidad*Time.deltaTime,(objPato.transform.position).y+velocidad_y*direccion_y*Time.deltaTime,(objPato.transform.position).z+velocidad_z*direccion_z*Time.deltaTime);	
				
			}else{
				// Reaching an x at or below PosicionLlegada1 switches the bird to the exit run.
				// Because mostrar comes out true again on every later frame, the bird stays in the
				// exit run while its x stays that low.
				if(mostrar==true){
					ocultar = true;
					lanzar= false;
				}
				mostrar=false;
				
			}
			
			// Exit run: x and z both drop at 15 units per second until z is no longer above
			// PuntoLlegada.
			if((objPato.transform.position).z > (PuntoLlegada.transform.position).z==true && ocultar==true){
				velocidad=15;
				objPato.transform.position = new Vector3((objPato.transform.position).x-velocidad*Time.deltaTime,(objPato.transform.position).y,(objPato.transform.position).z-velocidad*Time.deltaTime);	
			}else{
				// Exit finished. The old bird is destroyed after 0.1 s, and the slot gets a new
				// bird in this same frame, so Update's refill check finds the slot filled.
				if(ocultar==true){
					Destroy(objPato, 0.1f);
					switch(i){
						case 1:
							LanzarPato(1);
							break;
						case 2:
							LanzarPato(2);
							break;
						case 3:
							LanzarPato(3);
							break;
						case 4:
							LanzarPato(4);
							break;						
					}					
				}
				ocultar=false;
			}
		}
    }
    		
	/// <summary>
	/// Drops a dead bird straight down at velocidad_y units per second until its y is 0 or less. It
	/// then destroys the bird, fills the slot and clears the slot's dead flag. With vel_death at 9,
	/// a bird at y 12 takes about 1.33 s to land.
	/// </summary>
	void MatarPato(int i, GameObject objPato, float velocidad_y){
    	if(objPato!=null){
	    	if((objPato.transform.position).y>0){
				objPato.transform.position = new Vector3((objPato.transform.position).x,(objPato.transform.position).y-velocidad_y*Time.deltaTime,(objPato.transform.position).z);	
	    	}else{
    			Destroy(objPato, 0.1f);
				// The new bird is launched before the flag is cleared. Both happen in this frame,
				// so the next Update flies the new bird normally.
				switch(i){
					case 1:
						LanzarPato(1);
						IsDeathPato1=false;
						break;
					case 2:
						LanzarPato(2);
						IsDeathPato2=false;
						break;
					case 3:
						LanzarPato(3);
						IsDeathPato3=false;
						break;
					case 4:
						LanzarPato(4);
						IsDeathPato4=false;
						break;						
				}
	    	}
		}
    }
    
    /// <summary>
    /// Fills slot i with a new bird, tags it "pato" plus the slot number and arms its entry run.
    /// Int Random.Range excludes the maximum, so the z speed is a whole number from 2 to 6 and the
    /// y speed is 1 or 2. Every launch also tries a pickup drop.
    /// </summary>
    void LanzarPato(int i){
		switch(i){
			case 1:
				objPato1 = LanzarAveByProbabilidad() ;
				// LanzarAveByProbabilidad returns null when nivel_mapa is outside 1 to 5, and this
				// assignment then throws.
				objPato1.tag = "pato1";
				lanzar1 = true;					
				velocidad1_z = Random.Range(2,7);
				// The shared toggle is flipped before it is copied, so consecutive launches across
				// all slots start with opposite z and y directions.
				direccion_z = direccion_z*(-1);
				direccion_z1 = direccion_z;
				velocidad1_y = Random.Range(1,3);
				direccion_y = direccion_y*(-1);
				direccion_y1 = direccion_y;
				break;
			case 2:
				objPato2 = LanzarAveByProbabilidad();
				objPato2.tag = "pato2";
				lanzar2 = true;					
				velocidad2_z = Random.Range(2,7);
				direccion_z = direccion_z*(-1);
				direccion_z2 = direccion_z;
				velocidad2_y = Random.Range(1,3);
				direccion_y = direccion_y*(-1);
				direccion_y2 = direccion_y;
				break;
			case 3:
				objPato3 = LanzarAveByProbabilidad();
				objPato3.tag = "pato3";
				lanzar3 = true;					
				velocidad3_z = Random.Range(2,7);
				direccion_z = direccion_z*(-1);
				direccion_z3 = direccion_z;
				velocidad3_y = Random.Range(1,3);
				direccion_y = direccion_y*(-1);
				direccion_y3 = direccion_y;
				break;
			case 4:
				objPato4 = LanzarAveByProbabilidad();
				objPato4.tag = "pato4";
				lanzar4 = true;					
				velocidad4_z = Random.Range(2,7);
				direccion_z = direccion_z*(-1);
				direccion_z4 = direccion_z;
				velocidad4_y = Random.Range(1,3);
				direccion_y = direccion_y*(-1);
				direccion_y4 = direccion_y;
				break;										
		}
		LanzarSalvavidas();
	}
	
	/// <summary>
	/// Yaw is 280 for a z direction of 1 and 255 otherwise. Pitch is -15 for a y direction of 1 and
	/// 15 otherwise. Directions are only ever flipped between 1 and -1, so these exact comparisons
	/// cover both cases.
	/// </summary>
	void Orientacion(float dirz, float diry,GameObject objPato){
		if(dirz == 1){
			if(diry == 1){
				// The roll is kept as it is.
				objPato.transform.rotation = Quaternion.Euler(new Vector3(-15f, 280f, objPato.transform.eulerAngles.z));
			}else{
				objPato.transform.rotation = Quaternion.Euler(new Vector3(15f, 280f, objPato.transform.eulerAngles.z));
			}
					
		}else{
			if(diry == 1){
				objPato.transform.rotation = Quaternion.Euler(new Vector3(-15f, 255f, objPato.transform.eulerAngles.z));
			}else{
				objPato.transform.rotation = Quaternion.Euler(new Vector3(15f, 255f, objPato.transform.eulerAngles.z));
			}
		}	
	}
	
	/// <summary>
	/// Prints a fixed message and changes no state.
	/// </summary>
	void CambiarDireccion(){
		print("oye ya se cambio la direccion");
	}
	
	/// <summary>
	/// MatarPato1 to MatarPato4 each set one slot's dead flag. Update then drops that bird through
	/// MatarPato instead of moving it.
	/// </summary>
	void MatarPato1(){
		IsDeathPato1 = true;
	}
	
	void MatarPato2(){
		IsDeathPato2 = true;
	}
	
	void MatarPato3(){
		IsDeathPato3 = true;
	}
	
	void MatarPato4(){
		IsDeathPato4 = true;
	}
	
	
	/// <summary>
	/// May ask the object tagged "arbol1" for a time or ammo drop. int Random.Range(1,5) yields 1
	/// to 4, and Random.Range(1,3) yields 1 or 2.
	/// </summary>
	void LanzarSalvavidas(){	
		int DispararSalvavidas =  Random.Range(1,5);
		// Two of the four values pass, so half of all launches request a drop.
		if(DispararSalvavidas == 4 || DispararSalvavidas == 2){
			int TipoSalvavida =  Random.Range(1,3);
			// A 2 picks a time drop and a 1 picks an ammo drop. Each type therefore comes from a
			// quarter of launches, and each of its four variants from 1 launch in 16.
			if(TipoSalvavida!=1){
				int cualPasador = Random.Range(1,5);
				// The object tagged "arbol1" is looked up on every drop. SendMessage calls the
				// named method on every MonoBehaviour of that object.
				LogicaSalvavidas logica = GameObject.FindGameObjectWithTag("arbol1").GetComponent<LogicaSalvavidas>();									
				switch(cualPasador){
					case 1:
						logica.SendMessage("LanzarTiempo1");
					break;
					case 2:
						logica.SendMessage("LanzarTiempo2");
					break;
					case 3:
						logica.SendMessage("LanzarTiempo3");
					break;
					case 4:
						logica.SendMessage("LanzarTiempo4");
					break;					
				}
			}else{
				int cualPasador = Random.Range(1,5);
				LogicaSalvavidas logica = GameObject.FindGameObjectWithTag("arbol1").GetComponent<LogicaSalvavidas>();									
				switch(cualPasador){
					case 1:
						logica.SendMessage("LanzarBala1");
					break;
					case 2:
						logica.SendMessage("LanzarBala2");
					break;
					case 3:
						logica.SendMessage("LanzarBala3");
					break;
					case 4:
						logica.SendMessage("LanzarBala4");
					break;					
				}
			}			
		}		
	}
	
	/// <summary>
	/// Picks a bird prefab by a roll from 1 to 100, with bands that shift with the map. Map 1 gives
	/// 70% pato, 15% loro, 14% tordo and 1% fenix, moving toward an even 25% each on map 5. The
	/// bird spawns at PuntoPartida's position and rotation, and any other map value returns null.
	/// </summary>
	GameObject LanzarAveByProbabilidad(){
		GameObject g = null;
		// Random.Range with int arguments returns an int, and the upper bound is excluded, so the
		// roll is a whole number from 1 to 100.
		float probabilidad = Random.Range(1,101);
		switch(nivel_mapa){
			case 1:
				// The break inside each branch leaves the switch once a bird is created.
				if(probabilidad>0 && probabilidad<=70){
					g = Instantiate(ClassPato, PuntoPartida.transform.position, PuntoPartida.transform.rotation);
					break;
				}else if(probabilidad>70 && probabilidad<=85){
					g = Instantiate(ClassLoro, PuntoPartida.transform.position, PuntoPartida.transform.rotation);
					break;
				}else if(probabilidad>85 && probabilidad<=99){
					g = Instantiate(ClassTordo, PuntoPartida.transform.position, PuntoPartida.transform.rotation);
					break;
				}else if(probabilidad>99 && probabilidad<=100){
					g = Instantiate(ClassFenix, PuntoPartida.transform.position, PuntoPartida.transform.rotation);
					break;
				}			
				break;
			case 2:
				// Map 2: 60, 20, 15 and 5 out of 100.
				if(probabilidad>0 && probabilidad<=60){
					g = Instantiate(ClassPato, PuntoPartida.transform.position, PuntoPartida.transform.rotation);
					break;
				}else if(probabilidad>60 && probabilidad<=80){
					g = Instantiate(ClassLoro, PuntoPartida.transform.position, PuntoPartida.transform.rotation);
					break;
				}else if(probabilidad>80 && probabilidad<=95){
					g = Instantiate(ClassTordo, PuntoPartida.transform.position, PuntoPartida.transform.rotation);
					break;
				}else if(probabilidad>95 && probabilidad<=100){
					g = Instantiate(ClassFenix, PuntoPartida.transform.position, PuntoPartida.transform.rotation);
					break;
				}			
				break;
			case 3:
				// Map 3: 45, 25, 20 and 10 out of 100.
				if(probabilidad>0 && probabilidad<=45){
					g = Instantiate(ClassPato, PuntoPartida.transform.position, PuntoPartida.transform.rotation);
					break;
				}else if(probabilidad>45 && probabilidad<=70){
					g = Instantiate(ClassLoro, PuntoPartida.transform.position, PuntoPartida.transform.rotation);
					break;
				}else if(probabilidad>70 && probabilidad<=90){
					g = Instantiate(ClassTordo, PuntoPartida.transform.position, PuntoPartida.transform.rotation);
					break;
				}else if(probabilidad>90 && probabilidad<=100){
					g = Instantiate(ClassFenix, PuntoPartida.transform.position, PuntoPartida.transform.rotation);
					break;
				}			
				break;
			case 4:
				// Map 4: 30, 30, 20 and 20 out of 100.
				if(probabilidad>0 && probabilidad<=30){
					g = Instantiate(ClassPato, PuntoPartida.transform.position, PuntoPartida.transform.rotation);
					break;
				}else if(probabilidad>30 && probabilidad<=60){
					g = Instantiate(ClassLoro, PuntoPartida.transform.position, PuntoPartida.transform.rotation);
					break;
				}else if(probabilidad>60 && probabilidad<=80){
					g = Instantiate(ClassTordo, PuntoPartida.transform.position, PuntoPartida.transform.rotation);
					break;
				}else if(probabilidad>80 && probabilidad<=100){
					g = Instantiate(ClassFenix, PuntoPartida.transform.position, PuntoPartida.transform.rotation);
					break;
				}			
				break;
			case 5:
				// Map 5: four equal quarters.
				if(probabilidad>0 && probabilidad<=25){
					g = Instantiate(ClassPato, PuntoPartida.transform.position, PuntoPartida.transform.rotation);
					break;
				}else if(probabilidad>25 && probabilidad<=50){
					g = Instantiate(ClassLoro, PuntoPartida.transform.position, PuntoPartida.transform.rotation);
					break;
				}else if(probabilidad>50 && probabilidad<=75){
					g = Instantiate(ClassTordo, PuntoPartida.transform.position, PuntoPartida.transform.rotation);
					break;
				}else if(probabilidad>75 && probabilidad<=100){
					g = Instantiate(ClassFenix, PuntoPartida.transform.position, PuntoPartida.transform.rotation);
					break;
				}			
				break;
		}
		return g;
	}
}
