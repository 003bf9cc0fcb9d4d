/*
 * Shows one car prefab at a time on a turntable, stepping through cars with tagged arrow colliders
 * and keeping Globalvar.carUpgrade equal to index plus one. A buy button unlocks the shown car
 * when currency covers carinfo.carcost, equips it and saves the reduced currency; an already
 * unlocked car is simply equipped. Labels and the lock texture are rewritten every frame from the
 * in-memory unlock and equip arrays.
 */
using UnityEngine;
using System.Collections;

public class carSelection : MonoBehaviour
{
    public GameObject[] cars;
    GameObject carInst;
    private int index;
    public Transform spawbPos;
    private GameObject temp;
    
    public GameObject planeMc;
    public GameObject carUpgrades; //upgrades 
    public GUIText nomoney;
    public GUIText carcost;
    public GUITexture _lock;
    public GUIText status; //lock
    public GUITexture _buy; //buy
    /// <summary>
    /// Index of the equipped car; equipping another clears its flag in equiped and moves carnum, so
    /// at most one flag is true.
    /// </summary>
    private int carnum = 0;
    /// <summary>
    /// Sized 12, so cars must not exceed 12 entries; entries other than 0 start null, which counts
    /// as locked.
    /// </summary>
    private string[] carstatus = new string[12];
    private bool[] equiped = new bool[12]; 

    void Start()
    {
        carInst = Instantiate(cars[0], spawbPos.position, Quaternion.Euler(new Vector3(0, spawbPos.localEulerAngles.y, 0))) as GameObject;
        temp = carInst;
        Globalvar.car = carUpgrades; //set to current equipped car
        // Starts at 1 and moves with index below, so it stays index plus one.
        Globalvar.carUpgrade = 1; //set cari number

        nomoney.enabled = false; //broke
        // Car 0 starts unlocked but not equipped, so its button reads EQUIP until clicked.
        carstatus[0] = "unlocked"; //first car unlocked
        
    }

    void OnEnable()
    {
        Globalvar.hideHud = false;
    }

	// Update is called once per frame
	void Update()
	{
	
	    temp.transform.Rotate(new Vector3(0, 20 * Time.deltaTime, 0));
        if (Input.GetMouseButtonUp(0))
        {
            mouseclick(Input.mousePosition);//checks if mouse is clicked
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            
            RaycastHit hit;
			if(Physics.Raycast(ray, out hit)){
				// next_btn steps down and pre_btn steps up; the down branch spawns with identity
				// rotation rather than the spawn point's yaw.
				if((hit.collider.gameObject.tag == "next_btn")&&index>0){
                    Debug.Log("aya aya");
					index--;
					Globalvar.carUpgrade --;
					Destroy(temp);
					carInst = Instantiate(cars[index], spawbPos.position, Quaternion.identity) as GameObject;
                    temp = carInst;
					
					print(index+"next index");
                    
				}
				else if((hit.collider.gameObject.tag == "pre_btn")&&index < cars.Length-1){
					
					index++;
					Destroy(temp);
					carInst = Instantiate(cars[index], spawbPos.position, Quaternion.Euler(new Vector3(0, spawbPos.localEulerAngles.y, 0))) as GameObject;
					
					Globalvar.carUpgrade ++;
                    temp = carInst;
					print(index+"previous index");
				}
                else if (hit.collider.gameObject.tag == "home_btn")
                {
                    Application.LoadLevel("menu");
                    Debug.Log("home");
                }
                else if (hit.collider.gameObject.tag == "back_btn") {
                   
                        Application.LoadLevel("menu");
                    
                }
			}
        }
        // Runs every frame: carUpgrade writes BUY for a locked car, and upgardestat toggles the
        // lock texture and writes EQUIP or EQUIPED for an unlocked one.
        carUpgrade();
        upgardestat();
	}
   
    void carUpgrade() {
        if (carstatus[index] == "unlocked")
        {
        }
        else
        {
            _buy.GetComponentInChildren<GUIText>().text = "BUY";
        }


    }
    void upgardestat(){
        if (carstatus[index] == "unlocked")
        {
            _lock.enabled = false;
            if (equiped[index]){
                _buy.GetComponentInChildren<GUIText>().text = "EQUIPED";
                
            }
            else{
                _buy.GetComponentInChildren<GUIText>().text = "EQUIP";
              
            }

        }
        else
        {
            _lock.enabled = true;
            
        }
    }
    void mouseclick(Vector3 pos)//checks if any buttons were clicked
    {

        if (_buy.GetScreenRect().Contains(pos))
        {
            Debug.Log("car currency "+Globalvar.currency);
            // For example, currency 500 and carcost 300 unlock the car and leave 200; the price is
            // read from the spawned instance.
            if (temp.GetComponent<carinfo>().carcost <= Globalvar.currency && carstatus[index] != "unlocked")
            {
                carstatus[index] = "unlocked";
                equiped[index] = true;
                //if this already new car make it not equiped such that thus coloumn outlined is toggled
                    if ((carnum != index))
                    {
                        equiped[carnum] = false;
                        carnum = index;
                    }
             
                Globalvar.currency -= temp.GetComponent<carinfo>().carcost;
                // Only currency goes to PlayerPrefs; unlock and equip flags stay in memory.
                PlayerPrefs.SetInt("currency", Globalvar.currency);
            }
            else if (carstatus[index] == "unlocked")
            {
                equiped[index] = true;
                if ((carnum != index))
                {
                    equiped[carnum] = false;
                    carnum = index;
                }
            }
            else
            {
                // Started by name, it shows nomoney for one second.
                StartCoroutine("popUp");
            }
     
       }   
    }


    IEnumerator popUp()
    {
        
        nomoney.enabled = true;
        yield return new WaitForSeconds(1f);

        nomoney.enabled = false;
        
    }
}
