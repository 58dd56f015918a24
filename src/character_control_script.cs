/*
 * Moves a 2D player from keyboard input and ends the run when it lands on the same surface colour
 * it last jumped from. Collisions with objects tagged W or B set the surface flags, a jump clears
 * the current surface flag and records its colour, and colourRule compares the two each frame.
 * Triggers tagged gam show the win object, while those tagged Di end the run as die does.
 */
using UnityEngine;

public class character_control_script : MonoBehaviour {
	public Rigidbody2D Rigidbody2Do;
	public float jump;
	public float speed = 10f;
	public float movmentY;
	public float movmentX;


	public SpriteRenderer PlayerSprite;
	public Animator animo;
	public AudioSource AudioPlayer;
	public GameObject win;

	public GameObject GAEMover;
	public bool OnBlackSurface;
	public bool JumpedFromBlack;
	public bool OnWhiteSurface;
	public bool JumpedFromWhite;

	public bool stoping;


	/// <summary>
	/// colourRule runs before jumpo, so a same-colour landing ends the run before a jump in this frame can
	/// reset the colour flags.
	/// </summary>
	void Update() {

		colourRule();

		jumpo();
		Rmove ();
		Lmove ();
		moveUp();
		movedown();

		flip();

		run();


	}
	void flip () {
		float h = Input.GetAxis("Horizontal");
		if(h < 0)
        {
			PlayerSprite.flipX = true;
        }
		else if(h > 0)
        {
			PlayerSprite.flipX = false;
        }
	}
	void  colourRule () {
		if(JumpedFromBlack && OnBlackSurface) {
			die ();
		}
		if(JumpedFromWhite && OnWhiteSurface) {
			die ();
		}
	}
	/// <summary>
	/// Shows the game-over object, then destroys this player at the end of the frame.
	/// </summary>
	void die () {
		GAEMover.SetActive(true);
	Destroy(gameObject);
	}
	void run () {
		if (Input.GetKey(KeyCode.A)||Input.GetKey(KeyCode.D)) {
			animo.SetTrigger("run");
		} else {
			animo.ResetTrigger("run");		}
	}
	void jumpo () {
		// White surfaces accept a Jump press or a held Up arrow, while black surfaces below accept
		// only a Jump press.
		if (Input.GetButtonDown("Jump")||Input.GetKey(KeyCode.UpArrow)) {
			if(OnWhiteSurface){
			OnWhiteSurface = false;
			JumpedFromWhite = true;
			JumpedFromBlack = false;
			// The upward impulse scales with jump; for example, jump 50 gives a force of 490.
			Rigidbody2Do.AddForce(new Vector2(0, jump * 9.8f));
			AUDIO ();}
		}
		if (Input.GetButtonDown("Jump") && OnBlackSurface == true) {
			OnBlackSurface = false;
			JumpedFromBlack = true;
			JumpedFromWhite = false;
			Rigidbody2Do.AddForce(new Vector2(0, jump * 9.8f));
			AUDIO ();
		}
	}
	void Lmove () {
		if (Input.GetKey(KeyCode.A)||Input.GetKey(KeyCode.LeftArrow)) {
			Rigidbody2Do.velocity = new Vector2 (-speed, Rigidbody2Do.velocity.y);

		}
	}
	void Rmove () {
		if (Input.GetKey(KeyCode.D)||Input.GetKey(KeyCode.RightArrow)) {
			Rigidbody2Do.velocity = new Vector2 (speed, Rigidbody2Do.velocity.y);

		}
	}
	void moveUp () {
		if (Input.GetKey(KeyCode.W)||Input.GetKey(KeyCode.UpArrow)) {
			Rigidbody2Do.AddForce (new Vector2 (0,movmentY));

		}
	}
	void movedown () {
		if (Input.GetKey(KeyCode.S)||Input.GetKey(KeyCode.DownArrow)) {
			Rigidbody2Do.AddForce (new Vector2 (0,-movmentY));

		}
	}
void OnCollisionEnter2D(Collision2D collision) {
		if (collision.gameObject.tag == "W" ) {
			OnWhiteSurface = true;
			// Landing on white clears only JumpedFromBlack, so a white-to-white jump keeps
			// JumpedFromWhite set for colourRule.
			JumpedFromBlack = false;
			OnBlackSurface = false;
			animo.SetBool("witcolor", true);
		} else {animo.SetBool("witcolor",false);
		}

		if (collision.gameObject.tag == "B") {
			OnBlackSurface = true;
			JumpedFromWhite = false;
			OnWhiteSurface = false;
		}
 }
		

	void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.tag == "gam") {
			win.SetActive(true);
		}
		if (other.gameObject.tag == "Di") {
		GAEMover.SetActive(true);
		Destroy(gameObject);}
	}
	void AUDIO() {
		AudioPlayer.Play();
	}


				
		}
